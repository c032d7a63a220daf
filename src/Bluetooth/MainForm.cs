/*
 * Runs the main window: it reads and sets the radio mode through BthUtil.dll, shows the receive
 * folder's files, and runs a background listener thread. ReceiveLoop owns the BluetoothConnection
 * and calls Listen repeatedly, using Invoke to run each list refresh on the UI thread. Failed
 * listens store their message in the static StatusText, which fillAdinfoField shows under the host
 * name. The folder is read from AppPaths each time, so a choice made in the browser applies at the
 * next refresh.
 */
namespace App.Bluetooth
{
	using App.Explorer;
	using App.Obex.Connection;
	using System;
	using System.IO;
	using System.Net;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;

	public partial class MainForm : Form
	{
		// Fields
        private const string C_Bluetooth_Off = "Bluetooth: выключен";
        private const string C_Bluetooth_On = "Bluetooth: включен";
        private const string C_Bluetooth_Visible = "Bluetooth: видим";

        public static int MaxRetries = 2;
        public static bool IsVisible = false;

        public static string StatusText;
        public static string DeviceName;

        private BluetoothConnection connection;
        private string currentdir = "";
        private Thread receiveThread = null;

		// Methods
		[DllImport("BthUtil.dll")]
		private static extern int BthGetMode(out int mode);
		[DllImport("BthUtil.dll")]
		private static extern int BthSetMode(int mode);

		private int GetExpectedCode()
		{
			return new App.Licensing.DeviceIoNative().GetDeviceCode();
		}

		private void CheckBluetoothState()
		{
			int mode;
			BthGetMode(out mode);
			// Mode 0 reads as off, 2 as visible, and any other value as on; IsVisible is stored
			// for Radio_Click's toggle.
			this.label1.Text = (mode == 0) ? C_Bluetooth_Off : ((mode == 2) ? C_Bluetooth_Visible : C_Bluetooth_On);
			IsVisible = mode == 2;
		}

		private void fillAdinfoField()
		{
			DeviceName = Dns.GetHostName();
			this.label2.Text = DeviceName + "\r\n" + StatusText;
		}

		private void FillList()
		{
			this.listView1.Items.Clear();
			foreach (FileInfo file in new DirectoryInfo(new AppPaths().ReceiveFolder).GetFiles())
			{
				this.listView1.Items.Add(new ListViewItem(new string[] { file.Name, file.Length.ToString() }));
			}
			this.fillAdinfoField();
		}

		private void ReceiveLoop()
		{
			this.connection = new BluetoothConnection();
			// Invoke needs a window handle, so the thread waits until the form's handle exists.
			while (!this.IsHandleCreated)
			{
				Thread.Sleep(100);
			}
			// The list refreshes before every listen, and once more after the second failure with
			// the default MaxRetries of 2; then the thread ends. Successful sessions don't count
			// as failures.
			for (int fails = 0; ; )
			{
				this.Invoke(new ThreadStart(this.FillList));
				if (fails >= MaxRetries)
				{
					break;
				}
				try
				{
					this.connection.Listen();
				}
				catch (BluetoothException e)
				{
					StatusText = e.Message;
					fails++;
				}
			}
		}

		private void Radio_Click(object sender, EventArgs e)
		{
			// The off item sets 0. The visibility item sets 2 only when not yet visible, so a
			// second press drops back to 1. The on item sets 1.
			BthSetMode((sender == this.menuItem5) ? 0 : ((sender == this.menuItem7 && !IsVisible) ? 2 : 1));
			this.CheckBluetoothState();
		}

		private void menuItem1_Click(object sender, EventArgs e)
		{
			this.connection.Close();
			Environment.Exit(0);
		}

		private void menuItem10_Click(object sender, EventArgs e)
		{
			FileBrowserForm browser = new FileBrowserForm("*", new AppPaths().ReceiveFolder);
			if (browser.ShowDialog() == DialogResult.OK)
			{
				new AppPaths().ReceiveFolder = browser.CurrentDirectory;
				this.FillList();
			}
		}

		private void menuItem11_Click(object sender, EventArgs e)
		{
			this.listView1.Items.Clear();
		}

		private void menuItem13_Click(object sender, EventArgs e)
		{
			new AboutForm().ShowDialog();
		}
	}
}
