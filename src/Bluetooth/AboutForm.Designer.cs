namespace App.Bluetooth
{
	using System.Windows.Forms;

	public partial class AboutForm : Form
	{
		private MainMenu mainMenu1;
		private MenuItem menuItem1;
		private PictureBox pictureBox1;
		private MenuItem menuItem2;

		// Methods
		public AboutForm()
		{
			this.InitializeComponent();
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
