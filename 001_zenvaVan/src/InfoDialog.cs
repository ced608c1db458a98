/*
 * A fixed-size modal dialog that shows runtime and application details in a rich text box, with
 * one button that copies all of that text and one that closes the dialog. The caller sets
 * additionalText and then calls ShowInfo. The Load handler builds the text at that point, so
 * changing additionalText after the dialog opens has no effect.
 */
using q = StringLookup;
using System.Drawing;
using System.Windows.Forms;

public sealed class InfoDialog : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Appended after the generated details when the form loads. Null appends nothing, because
    /// string concatenation treats null as empty.
    /// </summary>
    public string additionalText;

    /// <summary>
    /// Value returned by ShowInfo. The shown handlers only ever set it to 0.
    /// </summary>
    public int result;

    private DevExpress.XtraEditors.SimpleButton btClose;

    private DevExpress.XtraEditors.SimpleButton btCopy;

    private System.Windows.Forms.RichTextBox rtbInfo;

    private DevExpress.XtraEditors.LabelControl lbNote;

    private System.ComponentModel.Container components;

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoDialog));

        this.btClose = new DevExpress.XtraEditors.SimpleButton();
        this.btCopy = new DevExpress.XtraEditors.SimpleButton();
        this.rtbInfo = new System.Windows.Forms.RichTextBox();
        this.lbNote = new DevExpress.XtraEditors.LabelControl();
        base.SuspendLayout();
        this.btClose.Location = new System.Drawing.Point(360, 256);
        this.btClose.Name = q.alk(-374586324);
        this.btClose.Size = new System.Drawing.Size(88, 24);
        this.btClose.TabIndex = 2;
        this.btClose.Text = q.alk(-374489606);
        this.btClose.Click += new System.EventHandler(this.btClose_Click);
        this.btCopy.Location = new System.Drawing.Point(4, 256);
        this.btCopy.Name = q.alk(-374489654);
        this.btCopy.Size = new System.Drawing.Size(88, 24);
        this.btCopy.TabIndex = 1;
        this.btCopy.Text = q.alk(-374489636);
        this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
        this.rtbInfo.BackColor = System.Drawing.Color.White;
        this.rtbInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.rtbInfo.Font = new System.Drawing.Font(q.alk(-374583713), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.rtbInfo.Location = new System.Drawing.Point(4, 8);
        this.rtbInfo.Name = q.alk(-374489647);
        this.rtbInfo.Size = new System.Drawing.Size(448, 210);
        this.rtbInfo.TabIndex = 4;
        this.rtbInfo.Text = string.Empty;
        this.lbNote.Appearance.Font = new System.Drawing.Font(q.alk(-374583713), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.lbNote.Appearance.Options.UseFont = true;
        this.lbNote.Appearance.Options.UseTextOptions = true;
        this.lbNote.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lbNote.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.lbNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lbNote.Location = new System.Drawing.Point(6, 220);
        this.lbNote.Name = q.alk(-374584047);
        this.lbNote.Size = new System.Drawing.Size(440, 32);
        this.lbNote.TabIndex = 11;
        this.lbNote.Text = q.alk(-374489820);
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
        base.ClientSize = new System.Drawing.Size(456, 286);
        base.Controls.Add(this.lbNote);
        base.Controls.Add(this.rtbInfo);
        base.Controls.Add(this.btCopy);
        base.Controls.Add(this.btClose);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.Icon = (System.Drawing.Icon)resources.GetObject(q.alk(-374584068));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = q.alk(-374760029);
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = q.alk(-374489934);
        this.Load += new System.EventHandler(this.InfoDialog_Load);
        base.ResumeLayout(false);
    }

    public InfoDialog()
    {
        this.InitializeComponent();
    }

    private void InfoDialog_Load(object sender, System.EventArgs e)
    {
        this.result = 0;
        // Alternates lookup strings with four RuntimeInfo values and ends with a lookup string.
        // The leading empty element only starts the concatenation.
        object[] array = new object[]
        {
            string.Empty,
            q.alk(-374489958),
            RuntimeInfo.lvg(),
            q.alk(-374584771),
            RuntimeInfo.wds(),
            q.alk(-374489881),
            RuntimeInfo.lvf(),
            q.alk(-374489858)
        };
        string text = string.Concat(array) + q.alk(-374489870) + RuntimeInfo.lvh() + q.alk(-374586144);
        string[] array2 = new string[]
        {
            text,
            q.alk(-374489920),
            System.Windows.Forms.Application.ProductName,
            q.alk(-374584771),
            System.Windows.Forms.Application.ProductVersion,
            q.alk(-374490065)
        };
        text = string.Concat(array2);
        this.rtbInfo.Text = text + this.additionalText;
    }

    /// <summary>
    /// Blocks until the dialog closes, then returns result. The DialogResult from ShowDialog is
    /// discarded.
    /// </summary>
    public int ShowInfo()
    {
        base.ShowDialog();
        return this.result;
    }

    private void btClose_Click(object sender, System.EventArgs e)
    {
        this.result = 0;
        base.Close();
    }

    private void btCopy_Click(object sender, System.EventArgs e)
    {
        // Selecting everything first makes Copy put the whole text on the clipboard, not just the
        // user's selection.
        this.rtbInfo.SelectAll();
        this.rtbInfo.Copy();
    }
}
