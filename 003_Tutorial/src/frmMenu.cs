/*
 * Lists the .html files in a Tutorial folder beside the executable and opens the one the user
 * picks. On load, ReadFolder fills the list box with the file names and shows the count in the
 * bottom label. The show button and a double-click both build the full path from the selected name
 * and pass it to ShowHtml.
 */
using System;
using System.IO;
using DevExpress.LookAndFeel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Tutorial
{
    public partial class frmMenu : DevExpress.XtraEditors.XtraForm
    {
        public frmMenu()
        {
            InitializeComponent();
        }

        private void butTutup_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            ReadFolder();
        }
        private void ReadFolder()
        {
            int i = 0;
            ListImg.Items.Clear();

            // StartupPath has no trailing separator, so the backslashes are added here.
            // butTampil_Click builds the same path, so both must change together.
            string dir = Application.StartupPath + "\\Tutorial\\";
            DirectoryInfo d = new DirectoryInfo(dir);
            FileInfo[] files = null;
            try
            {
                // A missing folder throws here. The catch reports it and i stays 0, so the label
                // then says no files were found.
                files = d.GetFiles("*.html");
                foreach (FileInfo file in files)
                {
                    // Image index 0 is the only image in imgL.
                    ListImg.Items.Add(file.Name, 0);
                    i++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal membuka Tutorial.\nPesan Error : " + ex.Message, "Tutorial", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (i == 0)
            {
                LInfoJml.Text = "Tidak ada File Tutorial yang ditemukan.";
            }
            else
            {
                LInfoJml.Text = "Jumlah File Tutorial yang ditemukan : " + i.ToString() + ".";
            }
        }
        private void ShowHtml(string filename)
        {
            try
            {
                // Given a file path, Process.Start opens it in the program registered for that
                // file type.
                System.Diagnostics.Process.Start(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal membuka Tutorial.\nPesan Error : " + ex.Message, "Tutorial", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void butTampil_Click(object sender, EventArgs e)
        {
            if (ListImg.SelectedIndex == -1)
            {
                MessageBox.Show("Pilih Salah Satu Tutorial", "Tutorial", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // ListImg.Text holds the selected item's text, which is the bare file name added in
            // ReadFolder.
            string filename = Application.StartupPath + "\\Tutorial\\" + ListImg.Text;
            ShowHtml(filename);
        }

        private void ListImg_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Passing nulls works because butTampil_Click reads neither argument.
            butTampil_Click(null, null);
        }

    }
}
