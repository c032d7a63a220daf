/*
 * The license dialog's result starts at -1 and becomes the device code in one of two ways: the
 * constructor finds a matching key file beside the executable, or the user types the current day
 * and month names. MainForm compares that result with the device code.
 */
namespace App.Licensing
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Windows.Forms;

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class AssemblyKeyAttribute : Attribute
    {
        private string fGuid;

        // Methods
        public AssemblyKeyAttribute(string guid)
        {
            this.fGuid = guid;
        }
    }

	public partial class LicenseForm : Form
	{
		// Fields
		private int text = -1;
		private string currentdir = "";

		// Methods
		public int GetResultCode()
		{
			return this.text;
		}

		public int GetKeyCode()
		{
			return new DeviceIoNative().GetDeviceCode();
		}

		private void ok_Click(object sender, EventArgs e)
		{
			DateTimeFormatInfo ru = new CultureInfo("ru-RU").DateTimeFormat;
			// Names come from the ru-RU culture and the current clock, so the expected text
			// changes from day to day.
			if (this.textBox1.Text == ru.GetDayName(DateTime.Now.DayOfWeek).ToLower() && this.textBox2.Text == ru.GetMonthName(DateTime.Now.Month).ToLower())
			{
				// The saved key lets the constructor accept later launches without asking again.
				File.WriteAllText(this.currentdir + "FileAcceptor.key", this.GetKeyCode().ToString());
				this.text = this.GetKeyCode();
			}
			this.Close();
		}

		private void exit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
