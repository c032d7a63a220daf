namespace App.Licensing
{
	using System.ComponentModel;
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
