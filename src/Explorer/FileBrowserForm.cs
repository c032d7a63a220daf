/*
 * Folder and file picker. RefreshList shows the subfolders of CurrentDirectory, tagged with their
 * full paths, and then the untagged files that match SearchPattern. Activating a tagged item opens
 * that folder; in file mode, activating an untagged item makes it the result. After OK the caller
 * reads CurrentDirectory. A hidden panel and a second menu handle creating folders.
 */
namespace App.Explorer
{
	using System;
	using System.IO;
	using System.Windows.Forms;

	public partial class FileBrowserForm : Form
	{
		// Fields
		public string CurrentDirectory;
		public string SearchPattern;
		private bool IniFile;

		// Methods
		private void RefreshList()
		{
			this.label4.Text = this.CurrentDirectory;
			this.listView1.Items.Clear();
			foreach (DirectoryInfo dir in new DirectoryInfo(this.CurrentDirectory).GetDirectories())
			{
				this.listView1.Items.Add(dir.Name).Tag = dir.FullName;
			}
			// An empty pattern, as from a cleared text box, lists folders only.
			if (this.SearchPattern != "")
			{
				foreach (FileInfo file in new DirectoryInfo(this.CurrentDirectory).GetFiles(this.SearchPattern))
				{
					this.listView1.Items.Add(file.Name);
				}
			}
		}

		private void listView1_ItemActivate(object sender, EventArgs e)
		{
			ListViewItem item = this.listView1.SelectedItems[0];
			if (item.Tag != null)
			{
				this.CurrentDirectory = (string)item.Tag;
				this.RefreshList();
			}
			else if (this.IniFile)
			{
				this.SearchPattern = item.Text;
				this.DialogResult = DialogResult.OK;
			}
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			this.SearchPattern = this.textBox1.Text;
			// TextChanged fires when the constructor sets the text box, before CurrentDirectory is
			// assigned; this check skips listing then.
			if (this.CurrentDirectory != null)
			{
				this.RefreshList();
			}
		}

		private void menuItem3_Click(object sender, EventArgs e)
		{
			DirectoryInfo parent = new DirectoryInfo(this.CurrentDirectory).Parent;
			// At a root, Parent is null and the view stays where it is.
			if (parent != null)
			{
				this.CurrentDirectory = parent.FullName;
				this.RefreshList();
			}
		}

		private void menuItem4_Click(object sender, EventArgs e)
		{
			this.panel1.Visible = true;
			this.Menu = this.mainMenu2;
		}

		private void Close_Click(object sender, EventArgs e)
		{
			this.DialogResult = (sender == this.menuItem1) ? DialogResult.OK : DialogResult.Cancel;
		}

		private void NewFolder_Click(object sender, EventArgs e)
		{
			if (sender == this.menuItem6 && this.textBox2.Text != "")
			{
				// An empty name creates nothing; either button hides the panel, restores the main
				// menu and relists.
				Directory.CreateDirectory(this.CurrentDirectory + @"\" + this.textBox2.Text);
			}
			this.panel1.Visible = false;
			this.Menu = this.mainMenu1;
			this.RefreshList();
		}
	}
}
