namespace App.Bluetooth
{
	using App.Licensing;
	using System.ComponentModel;
	using System.Drawing;
	using System.Diagnostics;
	using System.Threading;
	using System.Windows.Forms;

	public partial class MainForm : Form
	{
		private IContainer components = null;
		private MainMenu mainMenu1;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private Label label1;
		private Label label2;
		private ListView listView1;
		private MenuItem menuItem3;
		private MenuItem menuItem4;
		private MenuItem menuItem5;
		private MenuItem menuItem6;
		private MenuItem menuItem7;
		private MenuItem menuItem8;
		private MenuItem menuItem9;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private MenuItem menuItem10;
		private MenuItem menuItem11;
		private MenuItem menuItem12;
		private MenuItem menuItem13;

		// Methods
		public MainForm()
		{
			this.InitializeComponent();
            this.currentdir = System.IO.Path.GetDirectoryName((System.Reflection.Assembly.GetExecutingAssembly()).GetModules()[0].FullyQualifiedName) + @"\";
            LicenseForm fa_form = new LicenseForm();
            int fa_code = fa_form.GetResultCode();
            if (fa_code != GetExpectedCode()) fa_form.ShowDialog();
            if (fa_form.GetResultCode() != GetExpectedCode()) System.Diagnostics.Process.GetCurrentProcess().Kill();

            CheckBluetoothState();
            fillAdinfoField();
            this.receiveThread = new System.Threading.Thread(new System.Threading.ThreadStart(ReceiveLoop));
            this.receiveThread.Start();
            CheckBluetoothState();
		}

		private void InitializeComponent()
		{
			this.mainMenu1 = new MainMenu();
			this.menuItem1 = new MenuItem("Выход", this.menuItem1_Click);
			this.menuItem4 = new MenuItem("Включить", this.Radio_Click);
			this.menuItem5 = new MenuItem("Выключить", this.Radio_Click);
			this.menuItem6 = new MenuItem("-");
			this.menuItem7 = new MenuItem("Видимость", this.Radio_Click);
			this.menuItem3 = new MenuItem("Bluetooth", new MenuItem[] { this.menuItem4, this.menuItem5, this.menuItem6, this.menuItem7 });
			this.menuItem8 = new MenuItem("-");
			this.menuItem10 = new MenuItem("Папка для файлов", this.menuItem10_Click);
			this.menuItem11 = new MenuItem("Очистить список", this.menuItem11_Click);
			this.menuItem9 = new MenuItem("Файлы", new MenuItem[] { this.menuItem10, this.menuItem11 });
			this.menuItem12 = new MenuItem("-");
			this.menuItem13 = new MenuItem("О программе", this.menuItem13_Click);
			this.menuItem2 = new MenuItem("Меню", new MenuItem[] { this.menuItem3, this.menuItem8, this.menuItem9, this.menuItem12, this.menuItem13 });
			this.mainMenu1.MenuItems.AddRange(new MenuItem[] { this.menuItem1, this.menuItem2 });
			this.label1 = new Label();
			this.label1.Bounds = new Rectangle(3, 3, 234, 20);
			this.label2 = new Label();
			this.label2.Bounds = new Rectangle(3, 26, 234, 40);
			this.listView1 = new ListView();
			this.listView1.Bounds = new Rectangle(3, 69, 234, 196);
			this.listView1.View = View.Details;
			this.columnHeader1 = this.listView1.Columns.Add("Файл", 160);
			this.columnHeader2 = this.listView1.Columns.Add("Размер", 70);
			this.ClientSize = new Size(240, 268);
			this.Controls.AddRange(new Control[] { this.label1, this.label2, this.listView1 });
			this.Menu = this.mainMenu1;
			this.Text = "Bluetooth";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
