partial class ReportForm5
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm5));
        this.pnlSearch = new System.Windows.Forms.GroupBox();
        this.deEndDate = new DevExpress.XtraEditors.DateEdit();
        this.deFromDate = new DevExpress.XtraEditors.DateEdit();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.pmcdGroup = new DevExpress.XtraEditors.ImageListBoxControl();
        this.pmbcPreview = new DevExpress.XtraEditors.SimpleButton();
        this.pmbcResave = new DevExpress.XtraEditors.SimpleButton();
        this.pmbcExit = new DevExpress.XtraEditors.SimpleButton();
        this.pnlSearch.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pmcdGroup)).BeginInit();
        this.SuspendLayout();
        // 
        // pnlSearch
        // 
        this.pnlSearch.Controls.Add(this.deEndDate);
        this.pnlSearch.Controls.Add(this.deFromDate);
        this.pnlSearch.Controls.Add(this.labelControl1);
        this.pnlSearch.Controls.Add(this.labelControl2);
        this.pnlSearch.Location = new System.Drawing.Point(12, 13);
        this.pnlSearch.Name = "pnlSearch";
        this.pnlSearch.Size = new System.Drawing.Size(435, 312);
        this.pnlSearch.TabIndex = 74;
        this.pnlSearch.TabStop = false;
        // 
        // deEndDate
        // 
        this.deEndDate.EditValue = null;
        this.deEndDate.Location = new System.Drawing.Point(271, 24);
        this.deEndDate.Name = "deDate";
        this.deEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.deEndDate.Properties.ValidateOnEnterKey = true;
        // 
        // deEndDate.Properties.VistaTimeProperties
        // 
        this.deEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.deEndDate.Size = new System.Drawing.Size(123, 20);
        this.deEndDate.TabIndex = 71;
        // 
        // deFromDate
        // 
        this.deFromDate.EditValue = null;
        this.deFromDate.Location = new System.Drawing.Point(80, 24);
        this.deFromDate.Name = "deEndDate";
        this.deFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.deFromDate.Properties.ValidateOnEnterKey = true;
        // 
        // deFromDate.Properties.VistaTimeProperties
        // 
        this.deFromDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.deFromDate.Size = new System.Drawing.Size(123, 20);
        this.deFromDate.TabIndex = 70;
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(7, 27);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(70, 13);
        this.labelControl1.TabIndex = 72;
        this.labelControl1.Text = "기 간";
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl2.Location = new System.Drawing.Point(218, 27);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(34, 13);
        this.labelControl2.TabIndex = 73;
        this.labelControl2.Text = "  ~  ";
        // 
        // labelControl3
        // 
        this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl3.Location = new System.Drawing.Point(452, 23);
        this.labelControl3.Name = "labelControl3";
        this.labelControl3.Size = new System.Drawing.Size(84, 13);
        this.labelControl3.TabIndex = 110;
        this.labelControl3.Text = "시상 손세";
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
        this.imageCollection1.Images.SetKeyName(0, "gnome_application_certificate.png");
        // 
        // pmcdGroup
        // 
        this.pmcdGroup.ImageList = this.imageCollection1;
        this.pmcdGroup.Location = new System.Drawing.Point(453, 42);
        this.pmcdGroup.Name = "pmcdGroup";
        this.pmcdGroup.Size = new System.Drawing.Size(225, 283);
        this.pmcdGroup.TabIndex = 113;
        // 
        // pmbcPreview
        // 
        this.pmbcPreview.Image = ImageResources.GetImage129();
        this.pmbcPreview.Location = new System.Drawing.Point(696, 52);
        this.pmbcPreview.Name = "pmbcPreview";
        this.pmbcPreview.Size = new System.Drawing.Size(84, 24);
        this.pmbcPreview.TabIndex = 73;
        this.pmbcPreview.Text = "미리보기";
        this.pmbcPreview.Click += new System.EventHandler(this.PreviewButton_Click);
        // 
        // pmbcResave
        // 
        this.pmbcResave.Image = ImageResources.GetImage120();
        this.pmbcResave.Location = new System.Drawing.Point(696, 23);
        this.pmbcResave.Name = "pmbcResave";
        this.pmbcResave.Size = new System.Drawing.Size(84, 24);
        this.pmbcResave.TabIndex = 4;
        this.pmbcResave.Text = "엑셀저장";
        this.pmbcResave.Click += new System.EventHandler(this.ExcelSaveButton_Click);
        // 
        // pmbcExit
        // 
        this.pmbcExit.Image = ((System.Drawing.Image)(resources.GetObject("pmbcExit.Image")));
        this.pmbcExit.Location = new System.Drawing.Point(696, 301);
        this.pmbcExit.Name = "pmbcExit";
        this.pmbcExit.Size = new System.Drawing.Size(84, 24);
        this.pmbcExit.TabIndex = 1;
        this.pmbcExit.Text = "나가기";
        this.pmbcExit.Click += new System.EventHandler(this.ExitButton_Click);
        // 
        // UI_SalesDateReport
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.pmcdGroup);
        this.Controls.Add(this.pnlSearch);
        this.Controls.Add(this.labelControl3);
        this.Controls.Add(this.pmbcPreview);
        this.Controls.Add(this.pmbcResave);
        this.Controls.Add(this.pmbcExit);
        this.Name = "UI_SalesDateReport";
        this.Text = "판매일거래명세";
        this.Load += new System.EventHandler(this.Form_Load);
        this.pnlSearch.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pmcdGroup)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton pmbcExit;
    private DevExpress.XtraEditors.SimpleButton pmbcResave;
    private DevExpress.XtraEditors.SimpleButton pmbcPreview;
    private System.Windows.Forms.GroupBox pnlSearch;
    private DevExpress.XtraEditors.DateEdit deEndDate;
    private DevExpress.XtraEditors.DateEdit deFromDate;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.XtraEditors.ImageListBoxControl pmcdGroup;
}
