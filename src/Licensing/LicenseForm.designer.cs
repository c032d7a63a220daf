namespace App.Licensing
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class LicenseForm : Form
	{
		private IContainer components = null;
        private Label label2;
        private Label label1;
        private Label label3;
        private MenuItem ok;
        private MenuItem exit;
        private TextBox textBox1;
        private TextBox textBox2;
        MainMenu mainMenu1;

        public LicenseForm()
        {
            this.InitializeComponent();
            this.currentdir = System.IO.Path.GetDirectoryName((System.Reflection.Assembly.GetExecutingAssembly()).GetModules()[0].FullyQualifiedName) + @"\";

            string key = null;
            if (System.IO.File.Exists(this.currentdir + "FileAcceptor.key"))
            {
                System.IO.StreamReader sr = System.IO.File.OpenText(this.currentdir + "FileAcceptor.key");
                key = sr.ReadToEnd();
                sr.Close();
            }

            if (key == null)
            {
                MessageBox.Show("ПРОЧИТАЙТЕ ЭТО ОЧЕНЬ ВНИМАТЕЛЬНО!\nПрограмма является бесплатной для всех русскоязычных пользователей, поэтому в качестве защиты от иностранцев вы должны ввести в первое поле маленькими русскими буквами тeкущий дeнь нeдeли, а во второе тeкущий мecяц.", ".::ТЕРМИНАЛ::.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (key == this.GetKeyCode().ToString())
                {
                    text = this.GetKeyCode();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("КЛЮЧ НЕВЕРНЫЙ!\n ПРОЧИТАЙТЕ ЭТО ОЧЕНЬ ВНИМАТЕЛЬНО!\nПрограмма является бесплатной для всех русскоязычных пользователей, поэтому в качестве защиты от иностранцев вы должны ввести в первое поле маленькими русскими буквами тeкущий дeнь нeдeли, а во второе тeкущий мecяц.", ".::ТЕРМИНАЛ::.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    System.IO.File.Delete(this.currentdir + "FileAcceptor.key");
                }
            }
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.ok = new MenuItem("ОК", this.ok_Click);
            this.exit = new MenuItem("Выход", this.exit_Click);
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.mainMenu1.MenuItems.AddRange(new MenuItem[] { this.ok, this.exit });
            this.label1.Bounds = new Rectangle(3, 3, 234, 40);
            this.label1.Text = "Введите маленькими русскими буквами:";
            this.label2.Bounds = new Rectangle(3, 46, 234, 20);
            this.label2.Text = "текущий день недели";
            this.textBox1.Bounds = new Rectangle(3, 69, 234, 21);
            this.label3.Bounds = new Rectangle(3, 96, 234, 20);
            this.label3.Text = "текущий месяц";
            this.textBox2.Bounds = new Rectangle(3, 119, 234, 21);
            this.ClientSize = new Size(240, 268);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.textBox1, this.label3, this.textBox2 });
            this.Menu = this.mainMenu1;
            this.Text = "Лицензия";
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
