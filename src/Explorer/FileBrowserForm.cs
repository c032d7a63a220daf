namespace App.Explorer
{
	using System.Windows.Forms;

	public partial class FileBrowserForm : Form
	{
		// Fields
		public string CurrentDirectory;
		public string SearchPattern;
		/// <summary>
		/// This is true unless the constructor's search pattern is exactly "*". The parameterless
		/// constructor leaves it false.
		/// </summary>
		private bool IniFile;
	}
}
