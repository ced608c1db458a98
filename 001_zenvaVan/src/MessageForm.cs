/*
 * Shows a fixed-size dialog with a caption in a wrapped label beside an image, a longer message in
 * a read-only rich text box, and a button that closes it. The constructor only stores the two
 * strings, and the Load handler copies them into the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.ComponentModel;

sealed public class MessageForm : DevExpress.XtraEditors.XtraForm
{
    private IContainer components;

    private RichTextBox mLog;
    private SimpleButton mBtnClose;
    private LabelControl labelError;
    private string caption = string.Empty;
    private string msg = string.Empty;
    private System.Windows.Forms.PictureBox PicErr; // error

    public MessageForm(string caption, string message)
    {
        InitializeComponent();
        this.caption = caption;
        this.msg = message;
        ValueConverter.tca(0u);
    }

    #region Form
    private void _Close(object sender, EventArgs e)
    {
        this.Close();
    }
    #endregion

    /// <summary>
    /// Runs on Load, so the caption replaces the label text set in InitializeComponent.
    /// </summary>
    private void onLoad(object sender, EventArgs e)
    {
        this.labelError.Text = this.caption;
        this.mLog.AppendText(this.msg);
    }

    protected override void Dispose(bool disposing)
    {
        if( disposing && (components != null) )
            components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
        this.mLog = new System.Windows.Forms.RichTextBox();
        this.labelError = new DevExpress.XtraEditors.LabelControl();
        this.PicErr = new System.Windows.Forms.PictureBox();
        this.mBtnClose = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.PicErr)).BeginInit();
        this.SuspendLayout();

        this.mLog.BackColor = System.Drawing.Color.White;
        this.mLog.Location = new System.Drawing.Point(73, 66);
        this.mLog.Name = StringLookup.alk(-374490095);
        this.mLog.ReadOnly = true;
        this.mLog.Size = new System.Drawing.Size(471, 251);
        this.mLog.TabIndex = 0;
        this.mLog.Text = "";

        //
        // "labelError"
        //
        this.labelError.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelError.Appearance.Options.UseFont = true;
        this.labelError.Appearance.Options.UseTextOptions = true;
        this.labelError.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.labelError.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.labelError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelError.Location = new System.Drawing.Point(73, 12);
        this.labelError.Name = StringLookup.alk(-374597061);
        this.labelError.Size = new System.Drawing.Size(471, 48);
        this.labelError.TabIndex = 4;
        this.labelError.Text = StringLookup.alk(-374597061);

        this.PicErr.Image = ImageResources.GetImage080();
        this.PicErr.Location = new System.Drawing.Point(12, 10);
        this.PicErr.Name = StringLookup.alk(-374586367);
        this.PicErr.Size = new System.Drawing.Size(51, 50);
        this.PicErr.TabIndex = 5;
        this.PicErr.TabStop = false;
        //
        // "mBtnClose"
        //
        this.mBtnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374574413))));
        this.mBtnClose.Location = new System.Drawing.Point(460, 326);
        this.mBtnClose.Name = StringLookup.alk(-374574434);
        this.mBtnClose.Size = new System.Drawing.Size(84, 24);
        this.mBtnClose.TabIndex = 3;
        this.mBtnClose.Text = StringLookup.alk(-374582789);
        this.mBtnClose.Click += new System.EventHandler(this._Close);
        //
        // "MessageForm"
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(556, 362);
        this.Controls.Add(this.PicErr);
        this.Controls.Add(this.labelError);
        this.Controls.Add(this.mBtnClose);
        this.Controls.Add(this.mLog);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.alk(-374584068))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.alk(-374490014);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringLookup.alk(-374490036);
        this.Load += new System.EventHandler(this.onLoad);
        ((System.ComponentModel.ISupportInitialize)(this.PicErr)).EndInit();
        this.ResumeLayout(false);
    }
}
