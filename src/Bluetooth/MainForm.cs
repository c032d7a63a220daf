namespace App.Bluetooth
{
	using App.Obex.Connection;
	using System.Threading;
	using System.Windows.Forms;

	public partial class MainForm : Form
	{
		// Fields
        private const string C_Bluetooth_Off = "Bluetooth: выключен";
        /// <summary>
        /// These are status texts for the three radio states.
        /// </summary>
        private const string C_Bluetooth_On = "Bluetooth: включен";
        private const string C_Bluetooth_Visible = "Bluetooth: видим";

        public static int MaxRetries = 2;
        public static bool IsVisible = false;

        public static string StatusText;
        public static string DeviceName;

        private BluetoothConnection connection;
        private string currentdir = "";
        /// <summary>
        /// It is null until the constructor starts it between the two Bluetooth state checks.
        /// </summary>
        private Thread Localisation = null;
	}
}
