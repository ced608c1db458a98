namespace Tutorial
{
    partial class frmMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.LookAndFeel.DefaultLookAndFeel df;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenu));
            this.df = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.p6 = new DevExpress.XtraEditors.PanelControl();
            this.LInfoJml = new DevExpress.XtraEditors.LabelControl();
            this.p7 = new System.Windows.Forms.Panel();
            this.butTampil = new DevExpress.XtraEditors.SimpleButton();
            this.butTutup = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ListImg = new DevExpress.XtraEditors.ImageListBoxControl();
            this.imgL = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.p6)).BeginInit();
            this.p6.SuspendLayout();
            this.p7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListImg)).BeginInit();
            this.SuspendLayout();
            // 
            // df
            // 
            this.df.LookAndFeel.SkinName = "Black";
            // 
            // p6
            // 
            this.p6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.p6.Controls.Add(this.LInfoJml);
            this.p6.Controls.Add(this.p7);
            this.p6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p6.Location = new System.Drawing.Point(0, 480);
            this.p6.Name = "p6";
            this.p6.Size = new System.Drawing.Size(692, 36);
            this.p6.TabIndex = 2;
            // 
            // LInfoJml
            // 
            this.LInfoJml.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LInfoJml.Appearance.Options.UseFont = true;
            this.LInfoJml.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LInfoJml.Location = new System.Drawing.Point(8, 8);
            this.LInfoJml.Name = "LInfoJml";
            this.LInfoJml.Size = new System.Drawing.Size(431, 21);
            this.LInfoJml.TabIndex = 6;
            this.LInfoJml.Text = "-";
            // 
            // p7
            // 
            this.p7.Controls.Add(this.butTampil);
            this.p7.Controls.Add(this.butTutup);
            this.p7.Dock = System.Windows.Forms.DockStyle.Right;
            this.p7.Location = new System.Drawing.Point(473, 0);
            this.p7.Name = "p7";
            this.p7.Size = new System.Drawing.Size(219, 36);
            this.p7.TabIndex = 5;
            // 
            // butTampil
            // 
            this.butTampil.Image = global::Tutorial.Properties.Resources.Check_16x16;
            this.butTampil.Location = new System.Drawing.Point(36, 6);
            this.butTampil.Name = "butTampil";
            this.butTampil.Size = new System.Drawing.Size(84, 24);
            this.butTampil.TabIndex = 0;
            this.butTampil.Text = "Tampil";
            this.butTampil.Click += new System.EventHandler(this.butTampil_Click);
            // 
            // butTutup
            // 
            this.butTutup.Image = ((System.Drawing.Image)(resources.GetObject("butTutup.Image")));
            this.butTutup.Location = new System.Drawing.Point(126, 6);
            this.butTutup.Name = "butTutup";
            this.butTutup.Size = new System.Drawing.Size(84, 24);
            this.butTutup.TabIndex = 1;
            this.butTutup.Text = "Tutup";
            this.butTutup.Click += new System.EventHandler(this.butTutup_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(692, 69);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(11, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(669, 37);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Pilih salah satu tutorial yang akan ditampilkan :";
            // 
            // ListImg
            // 
            this.ListImg.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ListImg.Appearance.Options.UseFont = true;
            this.ListImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListImg.ImageList = this.imgL;
            this.ListImg.Location = new System.Drawing.Point(0, 69);
            this.ListImg.MultiColumn = true;
            this.ListImg.Name = "ListImg";
            this.ListImg.Size = new System.Drawing.Size(692, 411);
            this.ListImg.TabIndex = 1;
            this.ListImg.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListImg_MouseDoubleClick);
            // 
            // imgL
            // 
            this.imgL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgL.ImageStream")));
            this.imgL.TransparentColor = System.Drawing.Color.Transparent;
            this.imgL.Images.SetKeyName(0, "ttr.png");
            // 
            // frmMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 516);
            this.Controls.Add(this.ListImg);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.p6);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 550);
            this.Name = "frmMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tutorial Program Toko bravaDor 4.0";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.p6)).EndInit();
            this.p6.ResumeLayout(false);
            this.p7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel p7;
        private DevExpress.XtraEditors.SimpleButton butTutup;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl p6;
        private DevExpress.XtraEditors.SimpleButton butTampil;
        private DevExpress.XtraEditors.ImageListBoxControl ListImg;
        private System.Windows.Forms.ImageList imgL;
        private DevExpress.XtraEditors.LabelControl LInfoJml;
    }
}
