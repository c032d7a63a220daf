namespace App.Licensing
{
	using System;
	using System.Windows.Forms;

    /// <summary>
    /// Applies only to assemblies and carries one string argument.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class AssemblyKeyAttribute : Attribute
    {
        private string fGuid;

        // Methods
        public AssemblyKeyAttribute(string guid)
        {
            // The argument is stored unchanged.
            this.fGuid = guid;
        }
    }

	public partial class LicenseForm : Form
	{
		// Fields
		private int text = -1;
		/// <summary>
		/// This is the executable's directory with a trailing backslash, so the key file path is
		/// formed by appending the file name.
		/// </summary>
		private string currentdir = "";
	}
}
