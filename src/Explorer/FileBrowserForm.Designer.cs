namespace App.Explorer
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class FileBrowserForm : Form
	{
		private IContainer components = null;
		private MainMenu mainMenu1;
		private Label label1;
		private TextBox textBox1;
		private Label label2;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private ListView listView1;
		private ImageList imageList1;
		private MenuItem menuItem3;
		private MenuItem menuItem4;
		private MenuItem menuItem5;
		private Panel panel1;
		private TextBox textBox2;
		private Label label3;
		private MainMenu mainMenu2;
		private MenuItem menuItem6;
		private MenuItem menuItem7;
		private Label label4;

		// Methods
		public FileBrowserForm()
		{
			this.InitializeComponent();
            this.CurrentDirectory = @"\";
			this.RefreshList();
		}

		public FileBrowserForm(string searchPattern, string directory)
		{
			this.InitializeComponent();
			this.textBox1.Text = searchPattern;
			this.SearchPattern = searchPattern;
			this.CurrentDirectory = directory;
			if (searchPattern == "*")
			{
				this.IniFile = false;
				this.listView1.Focus();
			}
			else
			{
				this.IniFile = true;
			}
			this.RefreshList();
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.label1 = new Label();
			this.label1.Bounds = new Rectangle(3, 3, 50, 20);
			this.label1.Text = "Маска:";
			this.textBox1 = new TextBox();
			this.textBox1.Bounds = new Rectangle(56, 3, 181, 21);
			this.textBox1.TextChanged += this.textBox1_TextChanged;
			this.label2 = new Label();
			this.label2.Bounds = new Rectangle(3, 27, 234, 20);
			this.label2.Text = "Папка:";
			this.label4 = new Label();
			this.label4.Bounds = new Rectangle(3, 47, 234, 20);
			this.imageList1 = new ImageList(this.components);
			this.listView1 = new ListView();
			this.listView1.Bounds = new Rectangle(3, 70, 234, 195);
			this.listView1.View = View.List;
			this.listView1.SmallImageList = this.imageList1;
			this.listView1.ItemActivate += this.listView1_ItemActivate;
			this.label3 = new Label();
			this.label3.Bounds = new Rectangle(3, 3, 228, 20);
			this.label3.Text = "Имя новой папки:";
			this.textBox2 = new TextBox();
			this.textBox2.Bounds = new Rectangle(3, 26, 228, 21);
			this.panel1 = new Panel();
			this.panel1.Bounds = new Rectangle(3, 100, 234, 52);
			this.panel1.Controls.AddRange(new Control[] { this.label3, this.textBox2 });
			this.panel1.Visible = false;
			this.menuItem1 = new MenuItem("Выбрать", this.Close_Click);
			this.menuItem3 = new MenuItem("Вверх", this.menuItem3_Click);
			this.menuItem4 = new MenuItem("Новая папка", this.menuItem4_Click);
			this.menuItem5 = new MenuItem("Отмена", this.Close_Click);
			this.menuItem2 = new MenuItem("Меню", new MenuItem[] { this.menuItem3, this.menuItem4, this.menuItem5 });
			this.mainMenu1 = new MainMenu(new MenuItem[] { this.menuItem1, this.menuItem2 });
			this.menuItem6 = new MenuItem("Создать", this.NewFolder_Click);
			this.menuItem7 = new MenuItem("Отмена", this.NewFolder_Click);
			this.mainMenu2 = new MainMenu(new MenuItem[] { this.menuItem6, this.menuItem7 });
			this.ClientSize = new Size(240, 268);
			this.Controls.AddRange(new Control[] { this.panel1, this.label1, this.textBox1, this.label2, this.label4, this.listView1 });
			this.Menu = this.mainMenu1;
			this.Text = "Выбор папки";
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
