/*
 * Shows a fixed-size, centred dialog with a title label and a read-only memo. The constructor only
 * stores the texts, and Load copies them into the controls, so fields changed before the dialog is
 * shown still take effect. resultCode is 0 after loading and becomes 1 when the close button is
 * clicked.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;

public class ResultDialog2 : DevExpress.XtraEditors.XtraForm
{
    public string contentText;
    public string titleText;
    public int resultCode;

    public ResultDialog2(string TitleText, string ContentText)
    {
        InitializeComponent();
        this.contentText = ContentText;
        this.titleText = TitleText;
        ValueConverter.Initialize(0u);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer
    private DevExpress.XtraEditors.SimpleButton close_simpleButton;
    private DevExpress.XtraEditors.MemoEdit content_memoEdit;
    private System.Windows.Forms.PictureBox pictureBox2;
    private DevExpress.XtraEditors.LabelControl Title_Lbl;
    private System.ComponentModel.Container components;
    #endregion

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultDialog2));
        this.close_simpleButton = new DevExpress.XtraEditors.SimpleButton();
        this.content_memoEdit = new DevExpress.XtraEditors.MemoEdit();
        this.pictureBox2 = new System.Windows.Forms.PictureBox();
        this.Title_Lbl = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.content_memoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
        this.SuspendLayout();
        // 
        // close_simpleButton
        // 
        this.close_simpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.close_simpleButton.Location = new System.Drawing.Point(381, 207);
        this.close_simpleButton.Name = StringTable.Get(-1823345971);
        this.close_simpleButton.Size = new System.Drawing.Size(71, 24);
        this.close_simpleButton.TabIndex = 1;
        this.close_simpleButton.Text = StringTable.Get(-1823361803);
        this.close_simpleButton.Click += new System.EventHandler(this.close_simpleButton_Click);
        // 
        // content_memoEdit
        // 
        this.content_memoEdit.Location = new System.Drawing.Point(61, 68);
        this.content_memoEdit.Name = StringTable.Get(-1823241473);
        this.content_memoEdit.Properties.ReadOnly = true;
        this.content_memoEdit.Size = new System.Drawing.Size(391, 133);
        this.content_memoEdit.TabIndex = 2;
        // 
        // pictureBox2
        // 
        this.pictureBox2.Image = ButtonImages.InfoImage();
        this.pictureBox2.Location = new System.Drawing.Point(12, 12);
        this.pictureBox2.Name = StringTable.Get(-1823345284);
        this.pictureBox2.Size = new System.Drawing.Size(51, 50);
        this.pictureBox2.TabIndex = 3;
        this.pictureBox2.TabStop = false;
        // 
        // Title_Lbl
        // 
        this.Title_Lbl.Appearance.Options.UseTextOptions = true;
        this.Title_Lbl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.Title_Lbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.Title_Lbl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.Title_Lbl.Location = new System.Drawing.Point(69, 12);
        this.Title_Lbl.Name = StringTable.Get(-1823361980);
        this.Title_Lbl.Size = new System.Drawing.Size(383, 42);
        this.Title_Lbl.TabIndex = 4;
        this.Title_Lbl.Text = StringTable.Get(-1823345371);
        // 
        // ResultDialog2
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
        this.CancelButton = this.close_simpleButton;
        this.ClientSize = new System.Drawing.Size(456, 237);
        this.Controls.Add(this.Title_Lbl);
        this.Controls.Add(this.pictureBox2);
        this.Controls.Add(this.content_memoEdit);
        this.Controls.Add(this.close_simpleButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(-1823356680))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(-1823241496);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(-1823428454);
        this.Load += new System.EventHandler(this.ResultDialog2_Load);
        ((System.ComponentModel.ISupportInitialize)(this.content_memoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
        this.ResumeLayout(false);

    }

    private void ResultDialog2_Load(object sender, EventArgs e)
    {
        resultCode = 0;
        this.content_memoEdit.Text = this.contentText;
        this.Title_Lbl.Text = this.titleText;
    }

    /// <summary>
    /// Escape also comes here, because this button is the form's CancelButton. Closing from the
    /// title bar leaves resultCode at 0.
    /// </summary>
    private void close_simpleButton_Click(object sender, EventArgs e)
    {
        resultCode = 1;
        this.Close();
    }
}
