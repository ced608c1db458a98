using System;
using System.Windows.Forms;

partial class LineItemsForm
{
    /// <summary>
    /// Variable del diseñador requerida.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraGrid.GridControl grPproduct;
    private DevExpress.XtraGrid.Views.Grid.GridView viewPproduct;
    private DevExpress.XtraGrid.Columns.GridColumn cPpa;
    private DevExpress.XtraGrid.Columns.GridColumn cTp;
    private DevExpress.XtraGrid.Columns.GridColumn cvlrVt;
    private DevExpress.XtraGrid.Columns.GridColumn cDesPpa;
    private DevExpress.XtraGrid.Columns.GridColumn cCntPpa;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit timeEdit;
    private DevExpress.XtraGrid.Columns.GridColumn cItmCnt;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rIgCnE;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraEditors.SimpleButton btnList;
    private DevExpress.XtraGrid.Columns.GridColumn cCSSPpa;
    private DevExpress.XtraGrid.Columns.GridColumn cEstPpa;
    private DevExpress.XtraGrid.Columns.GridColumn cKteTot;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rTeCnt;
    private DevExpress.XtraEditors.SimpleButton btnSugDose;
    private DevExpress.XtraEditors.SimpleButton btnSubmit;
    private DevExpress.XtraEditors.LabelControl label2;
    private DevExpress.XtraEditors.TextEdit grTip;
    private DevExpress.XtraGrid.Columns.GridColumn cCodPpa;
    private DevExpress.XtraGrid.Columns.GridColumn cSgnPpa;
    private DevExpress.XtraEditors.TextEdit cCntTxt;
    private DevExpress.XtraEditors.LabelControl label1;
    private DevExpress.XtraGrid.Columns.GridColumn cPrcUni;
    private DevExpress.XtraEditors.TextEdit cUnidTxt;
    private DevExpress.XtraEditors.LabelControl label3;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Código generado por el Diseñador de Windows Forms

    /// <summary>
    /// Método necesario para admitir el Diseñador. No se puede modificar
    /// el contenido de este método con el editor de código fuente.
    /// </summary>
    private void InitializeComponent()
    {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineItemsForm));
		this.cSgnPpa = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grPproduct = new DevExpress.XtraGrid.GridControl();
		this.viewPproduct = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.cPpa = new DevExpress.XtraGrid.Columns.GridColumn();
		this.cCSSPpa = new DevExpress.XtraGrid.Columns.GridColumn();
		this.cCodPpa = new DevExpress.XtraGrid.Columns.GridColumn();
		this.cPrcUni = new DevExpress.XtraGrid.Columns.GridColumn();
		this.cTp = new DevExpress.XtraGrid.Columns.GridColumn();
		this.cvlrVt = new DevExpress.XtraGrid.Columns.GridColumn();
		this.cDesPpa = new DevExpress.XtraGrid.Columns.GridColumn();
		this.cCntPpa = new DevExpress.XtraGrid.Columns.GridColumn();
		this.timeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.cItmCnt = new DevExpress.XtraGrid.Columns.GridColumn();
		this.rIgCnE = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		this.cEstPpa = new DevExpress.XtraGrid.Columns.GridColumn();
		this.rTeCnt = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.cKteTot = new DevExpress.XtraGrid.Columns.GridColumn();
		this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
		this.btnList = new DevExpress.XtraEditors.SimpleButton();
		this.btnSugDose = new DevExpress.XtraEditors.SimpleButton();
		this.btnSubmit = new DevExpress.XtraEditors.SimpleButton();
		this.label2 = new DevExpress.XtraEditors.LabelControl();
		this.grTip = new DevExpress.XtraEditors.TextEdit();
		this.cCntTxt = new DevExpress.XtraEditors.TextEdit();
		this.label1 = new DevExpress.XtraEditors.LabelControl();
		this.cUnidTxt = new DevExpress.XtraEditors.TextEdit();
		this.label3 = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)(this.grPproduct)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.viewPproduct)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.timeEdit)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.rIgCnE)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.rTeCnt)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.grTip.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cCntTxt.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cUnidTxt.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// cSgnPpa
		// 
		this.cSgnPpa.AppearanceHeader.Options.UseTextOptions = true;
		this.cSgnPpa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.cSgnPpa.Caption = StringLookup.alk(-374508395);
		this.cSgnPpa.FieldName = StringLookup.alk(-374521626);
		this.cSgnPpa.Name = StringLookup.alk(-374785850);
		this.cSgnPpa.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.cSgnPpa.OptionsFilter.AllowAutoFilter = false;
		this.cSgnPpa.OptionsFilter.AllowFilter = false;
		this.cSgnPpa.Visible = true;
		this.cSgnPpa.VisibleIndex = 0;
		this.cSgnPpa.Width = 78;
		// 
		// grPproduct
		// 
		this.grPproduct.Location = new System.Drawing.Point(9, 40);
		this.grPproduct.MainView = this.viewPproduct;
		this.grPproduct.Name = StringLookup.alk(-374509677);
		this.grPproduct.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.timeEdit,
        this.rIgCnE,
        this.rTeCnt});
		this.grPproduct.Size = new System.Drawing.Size(659, 254);
		this.grPproduct.TabIndex = 2;
		this.grPproduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.viewPproduct});
		this.grPproduct.Enter += new System.EventHandler(this.grPproduct_Enter);
		this.grPproduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grPproduct_KeyDown);
		this.grPproduct.Leave += new System.EventHandler(this.grPproduct_Leave);
		// 
		// viewPproduct
		// 
		this.viewPproduct.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.cPpa,
        this.cCSSPpa,
        this.cCodPpa,
        this.cPrcUni,
        this.cTp,
        this.cvlrVt,
        this.cSgnPpa,
        this.cDesPpa,
        this.cCntPpa,
        this.cItmCnt,
        this.cEstPpa,
        this.cKteTot});
		this.viewPproduct.GridControl = this.grPproduct;
		this.viewPproduct.Name = StringLookup.alk(-374599423);
		this.viewPproduct.OptionsSelection.MultiSelect = true;
		this.viewPproduct.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
		this.viewPproduct.OptionsView.ShowGroupPanel = false;
		this.viewPproduct.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewPproduct_PopupMenuShowing);
		this.viewPproduct.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.viewPproduct_SelectionChanged);
		this.viewPproduct.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewPproduct_InitNewRow);
		this.viewPproduct.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewPproduct_FocusedRowChanged);
		this.viewPproduct.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewProducto_CellValueChanged);
		this.viewPproduct.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewPproduct_CellValueChanging);
		this.viewPproduct.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.viewPproduct_InvalidRowException);
		this.viewPproduct.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewPproduct_ValidateRow);
		this.viewPproduct.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.viewPproduct_RowUpdated);
		this.viewPproduct.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.viewPproduct_ValidatingEditor);
		// 
		// cPpa
		// 
		this.cPpa.Caption = StringLookup.alk(-374597164);
		this.cPpa.FieldName = StringLookup.alk(-374597164);
		this.cPpa.Name = StringLookup.alk(-374600806);
		this.cPpa.Width = 20;
		// 
		// cCSSPpa
		// 
		this.cCSSPpa.Caption = StringLookup.alk(-374801315);
		this.cCSSPpa.FieldName = StringLookup.alk(-374801315);
		this.cCSSPpa.Name = StringLookup.alk(-374786006);
		this.cCSSPpa.Width = 62;
		// 
		// cCodPpa
		// 
		this.cCodPpa.Caption = StringLookup.alk(-374521051);
		this.cCodPpa.FieldName = StringLookup.alk(-374521051);
		this.cCodPpa.Name = StringLookup.alk(-374785992);
		// 
		// cPrcUni
		// 
		this.cPrcUni.Caption = StringLookup.alk(-374572288);
		this.cPrcUni.FieldName = StringLookup.alk(-374572288);
		this.cPrcUni.Name = StringLookup.alk(-374786040);
		// 
		// cTp
		// 
		this.cTp.AppearanceHeader.Options.UseTextOptions = true;
		this.cTp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.cTp.Caption = StringLookup.alk(-374597339);
		this.cTp.FieldName = StringLookup.alk(-374597339);
		this.cTp.Name = StringLookup.alk(-374535127);
		this.cTp.Width = 25;
		// 
		// cvlrVt
		// 
		this.cvlrVt.AppearanceHeader.Options.UseTextOptions = true;
		this.cvlrVt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.cvlrVt.Caption = StringLookup.alk(-374550112);
		this.cvlrVt.FieldName = StringLookup.alk(-374550112);
		this.cvlrVt.Name = StringLookup.alk(-374539379);
		this.cvlrVt.Width = 25;
		// 
		// cDesPpa
		// 
		this.cDesPpa.AppearanceHeader.Options.UseTextOptions = true;
		this.cDesPpa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.cDesPpa.Caption = StringLookup.alk(-374542379);
		this.cDesPpa.FieldName = StringLookup.alk(-374602098);
		this.cDesPpa.Name = StringLookup.alk(-374509818);
		this.cDesPpa.OptionsColumn.AllowEdit = false;
		this.cDesPpa.OptionsColumn.AllowFocus = false;
		this.cDesPpa.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.cDesPpa.OptionsColumn.ReadOnly = true;
		this.cDesPpa.OptionsFilter.AllowAutoFilter = false;
		this.cDesPpa.OptionsFilter.AllowFilter = false;
		this.cDesPpa.Visible = true;
		this.cDesPpa.VisibleIndex = 1;
		this.cDesPpa.Width = 166;
		// 
		// cCntPpa
		// 
		this.cCntPpa.AppearanceHeader.Options.UseTextOptions = true;
		this.cCntPpa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.cCntPpa.Caption = StringLookup.alk(-374601142);
		this.cCntPpa.ColumnEdit = this.timeEdit;
		this.cCntPpa.DisplayFormat.FormatString = StringLookup.alk(-374582079);
		this.cCntPpa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.cCntPpa.FieldName = StringLookup.alk(-374601142);
		this.cCntPpa.Name = StringLookup.alk(-374786022);
		this.cCntPpa.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.cCntPpa.OptionsFilter.AllowAutoFilter = false;
		this.cCntPpa.OptionsFilter.AllowFilter = false;
		this.cCntPpa.Visible = true;
		this.cCntPpa.VisibleIndex = 2;
		this.cCntPpa.Width = 62;
		// 
		// timeEdit
		// 
		this.timeEdit.AutoHeight = false;
		this.timeEdit.DisplayFormat.FormatString = StringLookup.alk(-374582079);
		this.timeEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.timeEdit.Mask.EditMask = StringLookup.alk(-374582079);
		this.timeEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.timeEdit.Name = StringLookup.alk(-374509707);
		// 
		// cItmCnt
		// 
		this.cItmCnt.AppearanceHeader.Options.UseTextOptions = true;
		this.cItmCnt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.cItmCnt.Caption = StringLookup.alk(-374550140);
		this.cItmCnt.ColumnEdit = this.rIgCnE;
		this.cItmCnt.FieldName = StringLookup.alk(-374550140);
		this.cItmCnt.Name = StringLookup.alk(-374539307);
		this.cItmCnt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.cItmCnt.OptionsFilter.AllowAutoFilter = false;
		this.cItmCnt.OptionsFilter.AllowFilter = false;
		this.cItmCnt.Visible = true;
		this.cItmCnt.VisibleIndex = 3;
		this.cItmCnt.Width = 72;
		// 
		// rIgCnE
		// 
		this.rIgCnE.AutoHeight = false;
		this.rIgCnE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.rIgCnE.Name = StringLookup.alk(-374509731);
		// 
		// cEstPpa
		// 
		this.cEstPpa.AppearanceHeader.Options.UseTextOptions = true;
		this.cEstPpa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.cEstPpa.Caption = StringLookup.alk(-374550213);
		this.cEstPpa.ColumnEdit = this.rTeCnt;
		this.cEstPpa.FieldName = StringLookup.alk(-374550213);
		this.cEstPpa.Name = StringLookup.alk(-374539471);
		this.cEstPpa.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.cEstPpa.OptionsFilter.AllowAutoFilter = false;
		this.cEstPpa.OptionsFilter.AllowFilter = false;
		this.cEstPpa.Visible = true;
		this.cEstPpa.VisibleIndex = 4;
		this.cEstPpa.Width = 96;
		// 
		// rTeCnt
		// 
		this.rTeCnt.AutoHeight = false;
		this.rTeCnt.Name = StringLookup.alk(-374785921);
		// 
		// cKteTot
		// 
		this.cKteTot.AppearanceHeader.Options.UseTextOptions = true;
		this.cKteTot.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.cKteTot.Caption = StringLookup.alk(-374600381);
		this.cKteTot.FieldName = StringLookup.alk(-374600381);
		this.cKteTot.Name = StringLookup.alk(-374398700);
		this.cKteTot.OptionsColumn.AllowEdit = false;
		this.cKteTot.OptionsColumn.AllowFocus = false;
		this.cKteTot.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.cKteTot.OptionsColumn.ReadOnly = true;
		this.cKteTot.OptionsFilter.AllowAutoFilter = false;
		this.cKteTot.OptionsFilter.AllowFilter = false;
		this.cKteTot.Visible = true;
		this.cKteTot.VisibleIndex = 5;
		this.cKteTot.Width = 100;
		// 
		// btnDelete
		// 
		this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnDelete.Image = ImageResources.GetImage157();
		this.btnDelete.Location = new System.Drawing.Point(584, 365);
		this.btnDelete.Name = StringLookup.alk(-374583904);
		this.btnDelete.Size = new System.Drawing.Size(84, 24);
		this.btnDelete.TabIndex = 7;
		this.btnDelete.Text = StringLookup.alk(-374582789);
		this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
		// 
		// btnList
		// 
		this.btnList.Image = ImageResources.GetImage003();
		this.btnList.Location = new System.Drawing.Point(495, 365);
		this.btnList.Name = StringLookup.alk(-374573054);
		this.btnList.Size = new System.Drawing.Size(84, 24);
		this.btnList.TabIndex = 6;
		this.btnList.Text = StringLookup.alk(-374573038);
		this.btnList.Click += new System.EventHandler(this.btnList_Click);
		// 
		// btnSugDose
		// 
		this.btnSugDose.Location = new System.Drawing.Point(12, 365);
		this.btnSugDose.Name = StringLookup.alk(-374598716);
		this.btnSugDose.Size = new System.Drawing.Size(81, 23);
		this.btnSugDose.TabIndex = 4;
		this.btnSugDose.TabStop = false;
		this.btnSugDose.Text = StringLookup.alk(-374598865);
		this.btnSugDose.Click += new System.EventHandler(this.btnSugDose_Click);
		// 
		// btnSubmit
		// 
		this.btnSubmit.Location = new System.Drawing.Point(99, 365);
		this.btnSubmit.Name = StringLookup.alk(-374805908);
		this.btnSubmit.Size = new System.Drawing.Size(81, 23);
		this.btnSubmit.TabIndex = 5;
		this.btnSubmit.TabStop = false;
		this.btnSubmit.Text = StringLookup.alk(-374411595);
		this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
		// 
		// label2
		// 
		this.label2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.label2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.label2.Location = new System.Drawing.Point(17, 15);
		this.label2.Name = StringLookup.alk(-374549341);
		this.label2.Size = new System.Drawing.Size(76, 13);
		this.label2.TabIndex = 0;
		this.label2.Text = StringLookup.alk(-374599078);
		// 
		// grTip
		// 
		this.grTip.Location = new System.Drawing.Point(99, 12);
		this.grTip.Name = StringLookup.alk(-374599215);
		this.grTip.Properties.ReadOnly = true;
		this.grTip.Properties.ValidateOnEnterKey = true;
		this.grTip.Size = new System.Drawing.Size(139, 20);
		this.grTip.TabIndex = 1;
		this.grTip.TabStop = false;
		// 
		// cCntTxt
		// 
		this.cCntTxt.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
		this.cCntTxt.Location = new System.Drawing.Point(543, 300);
		this.cCntTxt.Name = StringLookup.alk(-374602182);
		this.cCntTxt.Properties.Appearance.Options.UseTextOptions = true;
		this.cCntTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.cCntTxt.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
		this.cCntTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.cCntTxt.Properties.Mask.EditMask = StringLookup.alk(-374582079);
		this.cCntTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.cCntTxt.Properties.ReadOnly = true;
		this.cCntTxt.Size = new System.Drawing.Size(125, 20);
		this.cCntTxt.TabIndex = 3;
		this.cCntTxt.TabStop = false;
		// 
		// label1
		// 
		this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.label1.Location = new System.Drawing.Point(475, 303);
		this.label1.Name = StringLookup.alk(-374785936);
		this.label1.Size = new System.Drawing.Size(62, 13);
		this.label1.TabIndex = 62;
		this.label1.Text = StringLookup.alk(-374510047);
		// 
		// cUnidTxt
		// 
		this.cUnidTxt.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
		this.cUnidTxt.Location = new System.Drawing.Point(543, 326);
		this.cUnidTxt.Name = StringLookup.alk(-374785956);
		this.cUnidTxt.Properties.Appearance.Options.UseTextOptions = true;
		this.cUnidTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.cUnidTxt.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
		this.cUnidTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.cUnidTxt.Properties.Mask.EditMask = StringLookup.alk(-374582079);
		this.cUnidTxt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.cUnidTxt.Size = new System.Drawing.Size(125, 20);
		this.cUnidTxt.TabIndex = 63;
		this.cUnidTxt.TabStop = false;
		// 
		// label3
		// 
		this.label3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.label3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.label3.Location = new System.Drawing.Point(475, 329);
		this.label3.Name = StringLookup.alk(-374786133);
		this.label3.Size = new System.Drawing.Size(62, 13);
		this.label3.TabIndex = 64;
		this.label3.Text = StringLookup.alk(-374509877);
		// 
		// LineItemsForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnDelete;
		this.ClientSize = new System.Drawing.Size(680, 395);
		this.Controls.Add(this.cUnidTxt);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.cCntTxt);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.grTip);
		this.Controls.Add(this.btnSubmit);
		this.Controls.Add(this.btnSugDose);
		this.Controls.Add(this.btnDelete);
		this.Controls.Add(this.btnList);
		this.Controls.Add(this.grPproduct);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.alk(-374584068))));
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringLookup.alk(-374786143);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringLookup.alk(-374509695);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Prepared_FormClosing);
		this.Load += new System.EventHandler(this.Prepared_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Prepared_KeyDown);
		((System.ComponentModel.ISupportInitialize)(this.grPproduct)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.viewPproduct)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.timeEdit)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rIgCnE)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.rTeCnt)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grTip.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cCntTxt.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cUnidTxt.Properties)).EndInit();
		this.ResumeLayout(false);
	}

    #endregion
}
