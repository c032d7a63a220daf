/*
 * Builds the fixed-size about dialog: a picture box filling the client area, and a menu whose
 * first item closes the form.
 */
namespace App.Bluetooth
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class AboutForm : Form
	{
		// Fields
		private IContainer components = null;

		// Methods
		private void InitializeComponent()
		{
			this.pictureBox1 = new PictureBox();
			this.pictureBox1.Bounds = new Rectangle(0, 0, 240, 268);
			this.menuItem1 = new MenuItem("ОК", this.menuItem1_Click);
			this.menuItem2 = new MenuItem("-");
			this.mainMenu1 = new MainMenu(new MenuItem[] { this.menuItem1, this.menuItem2 });
			this.ClientSize = new Size(240, 268);
			this.Controls.Add(this.pictureBox1);
			this.Menu = this.mainMenu1;
			this.Text = "О программе";
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
