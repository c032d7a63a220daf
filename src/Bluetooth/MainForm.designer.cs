namespace App.Bluetooth
{
	using App.Licensing;
	using System.ComponentModel;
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
            this.Localisation = new System.Threading.Thread(new System.Threading.ThreadStart(Localisate));
            this.Localisation.Start();
            CheckBluetoothState();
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
