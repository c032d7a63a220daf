namespace App.Bluetooth
{
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class AboutForm : Form
	{
		// Fields
		private IContainer components = null;

	}
}
