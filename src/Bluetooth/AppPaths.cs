/*
 * Resolves the folder that received files go to, keeping the user's choice as the whole text of an
 * ini file beside the executable.
 */
namespace App.Bluetooth
{
    using System.IO;
    using System.Reflection;

    public class AppPaths
    {
        // Fields
        private string inifile = "";
        private string currentdir = "";
        // Methods
        public AppPaths()
        {
            this.currentdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\";
            this.inifile = this.currentdir + "FileAcceptor.ini";
        }

        public string ReceiveFolder
        {
            // With no ini file the executable's own folder is used; otherwise the file's full
            // contents, unchanged, are the path.
            get { return File.Exists(this.inifile) ? File.ReadAllText(this.inifile) : this.currentdir; }
            set { File.WriteAllText(this.inifile, value); }
        }
    }
}
