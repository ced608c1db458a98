/*
 * Manages the files of MainForm2's folder (a path below the program folder, as MainForm2 joins
 * it): lists them and deletes the selected one after a yes/no question. wkd shows the dialog and
 * gives 1 when a file was deleted, so MainForm2 reloads its list only then.
 */
using System;
using System.IO;
using System.Windows.Forms;

public sealed class ManageDialog : Form
{
    private readonly string folder;
    private readonly ListBox files = new ListBox { Dock = DockStyle.Fill };
    private int result;

    public ManageDialog(string folderPath)
    {
        folder = Application.StartupPath + folderPath;
        Button delete = new Button { Text = "Delete" };
        Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
        delete.Click += delegate { DeleteSelected(); };
        FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
        buttons.Controls.AddRange(new Control[] { close, delete });
        Controls.Add(files);
        Controls.Add(buttons);
        CancelButton = close;
        Text = folderPath;
        StartPosition = FormStartPosition.CenterParent;
        ShowInTaskbar = false;
        LoadFiles();
    }

    private void LoadFiles()
    {
        files.Items.Clear();
        if (Directory.Exists(folder))
            foreach (string path in Directory.GetFiles(folder))
                files.Items.Add(Path.GetFileName(path));
    }

    private void DeleteSelected()
    {
        if (files.SelectedItem == null)
            return;
        string name = files.SelectedItem.ToString();
        if (MessageBox.Show(name, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;
        File.Delete(Path.Combine(folder, name));
        result = 1;
        LoadFiles();
    }

    public int wkd()
    {
        ShowDialog();
        return result;
    }
}
