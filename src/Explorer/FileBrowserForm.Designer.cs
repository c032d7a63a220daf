namespace App.Explorer
{
	using System.ComponentModel;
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
