/*
 * Starts the Windows Forms message loop with a new MainForm.
 */
namespace App.Bluetooth
{
	using System.Windows.Forms;

	internal static class Program
	{
		// Methods
		private static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
