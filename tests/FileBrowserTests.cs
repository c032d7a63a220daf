/*
 * Drives a FileBrowserForm through its private controls against a fresh temporary directory,
 * checking the listing, moving into and out of a folder, mask filtering, folder creation and
 * choosing a file. The helpers read private fields by name, join the list's item texts with
 * commas, and select an item and then raise the list's protected OnItemActivate as a user's
 * activation would. The test's steps depend on the folder and mask left by the step before.
 */
using App.Explorer;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class FileBrowserTests
{
    static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    static string Items(Form form) => string.Join(",", Field<ListView>(form, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text));

    static void Activate(Form form, string text)
    {
        ListView list = Field<ListView>(form, "listView1");
        // Reading Handle forces the native list control to be created before an item is selected.
        list.Handle.ToString();
        list.Items.Cast<ListViewItem>().First(i => i.Text == text).Selected = true;
        typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void BrowsesMasksCreatesAndSelects()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir + "/sub");
        File.WriteAllText(dir + "/a.txt", "");
        File.WriteAllText(dir + "/b.log", "");
        FileBrowserForm form = new FileBrowserForm("*", dir);
        // The folder is listed first, and the two files may come in either order.
        Assert.Matches("^sub,(a.txt,b.log|b.log,a.txt)$", Items(form));
        Activate(form, "sub");
        Assert.Equal(dir + "/sub", form.CurrentDirectory);
        Assert.Equal("", Items(form));
        // The assertion after the click shows that menuItem3 moves up to the parent folder.
        Field<MenuItem>(form, "menuItem3").PerformClick();
        Assert.Equal(dir, form.CurrentDirectory);
        Field<TextBox>(form, "textBox1").Text = "*.txt";
        // The mask filters files only, so the folder stays listed.
        Assert.Equal("sub,a.txt", Items(form));
        Field<TextBox>(form, "textBox1").Text = "";
        // An empty mask matches no file and leaves just the folder.
        Assert.Equal("sub", Items(form));
        Field<MenuItem>(form, "menuItem4").PerformClick();
        Field<TextBox>(form, "textBox2").Text = "new";
        Field<MenuItem>(form, "menuItem6").PerformClick();
        Assert.True(Directory.Exists(dir + "/new"));
        // The mask is still empty, so the list holds the two folders, sub and new.
        Assert.Equal(2, Items(form).Split(',').Length);

        FileBrowserForm chooser = new FileBrowserForm("*.txt", dir);
        // Activating a file ends the choice: its name becomes SearchPattern and the dialog result
        // is OK.
        Activate(chooser, "a.txt");
        Assert.Equal("a.txt", chooser.SearchPattern);
        Assert.Equal(DialogResult.OK, chooser.DialogResult);
    }
}
