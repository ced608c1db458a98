using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class TutorialTests
{
    // The menu lists the *.html files of the Tutorial folder beside the program when it loads.
    [Fact]
    public void MenuListsTheHtmlFilesOfTheTutorialFolder()
    {
        // The menu builds its path with backslashes; without MONO_IOMAP=all the folder is not found
        // and its error box would wait for a click.
        Assert.Equal("all", System.Environment.GetEnvironmentVariable("MONO_IOMAP"));
        string dir = Path.Combine(Application.StartupPath, "Tutorial");
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "one.html"), "<p>1</p>");
        File.WriteAllText(Path.Combine(dir, "two.html"), "<p>2</p>");
        File.WriteAllText(Path.Combine(dir, "notes.txt"), "not listed");
        try
        {
            using (Tutorial.frmMenu menu = new Tutorial.frmMenu())
            {
                menu.Show();
                ListBox list = (ListBox)menu.Controls.Find("ListImg", true)[0];
                Assert.Equal(2, list.Items.Count);
                // The folder's own order: the file system decides it.
                Assert.Equal(new[] { "one.html", "two.html" }, new[] { list.Items[0].ToString(), list.Items[1].ToString() }.OrderBy(n => n));
                Assert.EndsWith(" 2.", menu.Controls.Find("LInfoJml", true)[0].Text);
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
