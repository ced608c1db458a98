partial class MonthlyReportForm2
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyReportForm2));
        this.btnexit = new DevExpress.XtraEditors.SimpleButton();
        this.btnview = new DevExpress.XtraEditors.SimpleButton();
        this.btntest = new DevExpress.XtraEditors.SimpleButton();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.dtpto = new DevExpress.XtraEditors.DateEdit();
        this.chelbl = new DevExpress.XtraEditors.LabelControl();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dtpto.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpto.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // btnexit
        // 
        this.btnexit.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374574413))));
        this.btnexit.Location = new System.Drawing.Point(476, 147);
        this.btnexit.Name = StringLookup.alk(-374574434);
        this.btnexit.Size = new System.Drawing.Size(84, 24);
        this.btnexit.TabIndex = 1;
        this.btnexit.Text = StringLookup.alk(-374582789);
        this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
        // 
        // btnview
        // 
        this.btnview.Image = ImageResources.GetImage120();
        this.btnview.Location = new System.Drawing.Point(476, 20);
        this.btnview.Name = StringLookup.alk(-374598785);
        this.btnview.Size = new System.Drawing.Size(84, 24);
        this.btnview.TabIndex = 4;
        this.btnview.Text = StringLookup.alk(-374598800);
        this.btnview.Click += new System.EventHandler(this.btne_Click);
        // 
        // btntest
        // 
        this.btntest.Image = ImageResources.GetImage129();
        this.btntest.Location = new System.Drawing.Point(476, 49);
        this.btntest.Name = StringLookup.alk(-374538615);
        this.btntest.Size = new System.Drawing.Size(84, 24);
        this.btntest.TabIndex = 73;
        this.btntest.Text = StringLookup.alk(-374538599);
        this.btntest.Click += new System.EventHandler(this.btnp_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.dtpto);
        this.groupBox1.Controls.Add(this.chelbl);
        this.groupBox1.Controls.Add(this.labelControl1);
        this.groupBox1.Location = new System.Drawing.Point(12, 13);
        this.groupBox1.Name = StringLookup.alk(-374439248);
        this.groupBox1.Size = new System.Drawing.Size(447, 158);
        this.groupBox1.TabIndex = 74;
        this.groupBox1.TabStop = false;
        // 
        // dtpto
        // 
        this.dtpto.EditValue = null;
        this.dtpto.Location = new System.Drawing.Point(96, 36);
        this.dtpto.Name = StringLookup.alk(-374600461);
        this.dtpto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtpto.Properties.ValidateOnEnterKey = true;
        this.dtpto.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtpto.Size = new System.Drawing.Size(123, 20);
        this.dtpto.TabIndex = 89;
        this.dtpto.EditValueChanged += new System.EventHandler(this.dtpto_EditValueChanged);
        // 
        // chelbl
        // 
        this.chelbl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.chelbl.Location = new System.Drawing.Point(96, 62);
        this.chelbl.Name = StringLookup.alk(-374519389);
        this.chelbl.Size = new System.Drawing.Size(343, 13);
        this.chelbl.TabIndex = 88;
        this.chelbl.Text = StringLookup.alk(-374586280);
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(15, 39);
        this.labelControl1.Name = StringLookup.alk(-374584190);
        this.labelControl1.Size = new System.Drawing.Size(75, 13);
        this.labelControl1.TabIndex = 75;
        this.labelControl1.Text = StringLookup.alk(-374600489);
        // 
        // MonthlyReportForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(604, 203);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.btntest);
        this.Controls.Add(this.btnview);
        this.Controls.Add(this.btnexit);
        this.Name = StringLookup.alk(-374423628);
        this.Text = StringLookup.alk(-374423652);
        this.Load += new System.EventHandler(this.txtprint_Load);
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dtpto.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpto.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.SimpleButton btnexit;
    private DevExpress.XtraEditors.SimpleButton btnview;
    private DevExpress.XtraEditors.SimpleButton btntest;
    private System.Windows.Forms.GroupBox groupBox1;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl chelbl;
    private DevExpress.XtraEditors.DateEdit dtpto;
}
