/*
 * Shows account balance rows for one warehouse and document date in a DevExpress grid, lets the
 * user adjust each row's Nominal, and writes the adjustments back as one batch. LoadData runs the
 * union query built by BuildQuery and fills statementTable. For inventory ("Persediaan") rows it
 * also pulls debit or credit detail rows into debitBalanceTable or creditBalanceTable. Grid edits
 * recompute Bm and Total_Nominal and move editMode to qcn through MarkEdited. ValidateStock then
 * checks each inventory row's scaled quantity against its detail-row count before SaveAdjustment
 * queues records on a RecordWriter and runs them in one call. Changing any filter control sets
 * filterChanged, which blocks saving and export until the data is shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Linq;
using System.Collections.Generic;
using System.Data;

public sealed class LedgerEntryForm2 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Helper objects created in the constructor. The first three receive
    /// ConnectionSettings.MainConnectionString. dataAccess runs the queries in LoadData and
    /// LoadBalanceEntries, recordGateway queues and checks records for saves and row cancels, and
    /// allocationEngine fills the group, warehouse and user combos. InitializeForm replaces
    /// configReader with a new instance.
    /// </summary>
    DataAccess dataAccess;
    AllocationEngine allocationEngine;
    ConfigReader configReader;
    RecordGateway recordGateway;
    PermissionChecker permissionChecker;
    ReferenceUpdater2 referenceUpdater;
    /// <summary>
    /// Rows bound to the grid. CreateStatementTable builds a new instance on every successful load,
    /// so the grid must be rebound afterwards, as InitializeForm and LoadData do.
    /// </summary>
    private System.Data.DataTable statementTable;
    /// <summary>
    /// Detail rows for inventory rows with positive Bm; the credit table below holds those for
    /// negative Bm. ValidateStock counts them per Dokumen No, and the edit dialogs in
    /// BtnEditRow_Click receive them.
    /// </summary>
    private System.Data.DataTable debitBalanceTable;
    private System.Data.DataTable creditBalanceTable;

    DocumentContext documentContext = new DocumentContext();
    /// <summary>
    /// Name passed to dataAccess to run the statement from BuildQuery. It is also the batch name
    /// BtnDuplicate_Click gives its qed record; SaveAdjustment writes the same literal directly.
    /// </summary>
    string queryName = "01020304";
    /// <summary>
    /// Passed unchanged as the branch argument to ReferenceUpdater2, to every recordGateway call,
    /// to the detail queries in LoadBalanceEntries and to both edit dialogs.
    /// </summary>
    string branchCode = "001";
    /// <summary>
    /// Set by any change to the group, user, warehouse or date control, and cleared by LoadData and
    /// InitializeForm. While it is true, SaveAdjustment, BtnRegister_Click and
    /// BtnPrintBalance_Click refuse to run, so rows are not saved or exported under filter values
    /// they were not loaded with.
    /// </summary>
    bool filterChanged = false;
    /// <summary>
    /// Form mode. MarkEdited moves qcm or qcp to qcn. A successful save, LoadData and
    /// CancelTransaction set it back to qcm. Closing, Show and refresh prompt to save only in qcn
    /// or qco.
    /// </summary>
    ValueConverter.EditMode editMode;
    /// <summary>
    /// Set by every grid cell change. GridView_SelectionChanged and Grid_Leave read it, run
    /// RecalculateTotals once and clear it.
    /// </summary>
    bool rowsEdited;
    /// <summary>
    /// Holds the tables handed to ExcelExporter; PrepareReport clears and refills it before each
    /// export.
    /// </summary>
    System.Data.DataSet reportDataSet = new System.Data.DataSet("bravaDorDataSetOnly");

    #region Form controls

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl panelButtons;
    private System.Windows.Forms.Panel panelExit;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnExit;
    private DevExpress.XtraEditors.SimpleButton btnProcess;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewQuantity;
    private DevExpress.XtraEditors.TextEdit txtMachine;
    private DevExpress.XtraEditors.TextEdit txtUser;
    private DevExpress.XtraGrid.Columns.GridColumn colAccountId;
    private DevExpress.XtraGrid.Columns.GridColumn colAccountName;
    private DevExpress.XtraGrid.Columns.GridColumn colMagicType;
    private DevExpress.XtraEditors.SimpleButton btnRegister;
    private DevExpress.XtraEditors.SimpleButton btnDuplicate;
    private DevExpress.XtraGrid.Columns.GridColumn colNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colType;
    private System.Windows.Forms.Timer timerClock;
    private DevExpress.XtraEditors.TextEdit txtUnit;
    private DevExpress.XtraEditors.SimpleButton btnEditRow;
    private DevExpress.XtraGrid.Columns.GridColumn colAccountType;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Panel panelBottomRight;
    private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.Panel panelTopRight;
    private DevExpress.XtraEditors.LabelControl lblUserIp;
    private DevExpress.XtraEditors.LabelControl lblMachine;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextEditCode;
    private DevExpress.XtraEditors.LabelControl lblAdjustedBy;
    private DevExpress.XtraEditors.LookUpEdit lookupAdjuster;
    private DevExpress.XtraGrid.Columns.GridColumn colAks;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryComboBox;
    private DevExpress.XtraEditors.LabelControl lblDocumentDate;
    private DevExpress.XtraGrid.Columns.GridColumn colCreditAfter;
    private DevExpress.XtraGrid.Columns.GridColumn colNominal;
    private DevExpress.XtraGrid.Columns.GridColumn colDifference;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitNominal;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalNominal;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextEditNominal;
    private DevExpress.XtraGrid.Columns.GridColumn colRegisterDate;
    private DevExpress.XtraEditors.LabelControl lblGroup;
    private DevExpress.XtraEditors.ComboBoxEdit cboGroup;
    private DevExpress.XtraEditors.LabelControl lblUserNaming;
    private DevExpress.XtraEditors.ComboBoxEdit cboUser;
    private DevExpress.XtraEditors.LabelControl lblWarehouse;
    private DevExpress.XtraEditors.ComboBoxEdit cboWarehouse;
    private DevExpress.XtraEditors.SimpleButton btnShow;
    private DevExpress.XtraGrid.Columns.GridColumn colKey;
    private DevExpress.XtraGrid.Columns.GridColumn colRek;
    private DevExpress.XtraEditors.SimpleButton btnPrintBalance;
    private DevExpress.XtraGrid.Columns.GridColumn colId;
    private DevExpress.XtraGrid.Columns.GridColumn colRkId;
    private DevExpress.XtraGrid.Columns.GridColumn colInitialDifference;
    private DevExpress.XtraEditors.DateEdit dateDocument;
    private DevExpress.XtraGrid.Columns.GridColumn colDebitBefore;
    private DevExpress.XtraGrid.Columns.GridColumn colCreditBefore;
    private DevExpress.XtraGrid.Columns.GridColumn colDebitAfter;
    private DevExpress.XtraEditors.CheckButton chkShowNonZero;
    private DevExpress.XtraEditors.CheckButton chkShowAll;
    private DevExpress.XtraEditors.LabelControl lblAutomatic;
    private DevExpress.XtraEditors.ComboBoxEdit cboAutomatic;
    private DevExpress.XtraEditors.LabelControl lblInfo;
    #endregion Form controls

    /// <summary>
    /// Creates the helpers after InitializeComponent, so the buttons ApplyEditMode touches already
    /// exist, then starts in qcm. Combos, tables and defaults are filled later, in Form_Load
    /// through InitializeForm.
    /// </summary>
    public LedgerEntryForm2()
    {
        InitializeComponent();
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        configReader = new ConfigReader();
        permissionChecker = new PermissionChecker();
        referenceUpdater = new ReferenceUpdater2(branchCode);

        editMode = ValueConverter.EditMode.qcm;
        ApplyEditMode();
        filterChanged = false;
    }

    /// <summary>
    /// After this the grid is bound to an empty statementTable and stays empty until the user
    /// presses Show or another path calls LoadData.
    /// </summary>
    private void Form_Load(object sender, System.EventArgs e)
    {
        InitializeForm();
        editMode = ValueConverter.EditMode.qcm;
    }

    #region User's methods

    private string GetDocumentNumber()
    {
        string hasil = string.Empty;

        hasil = BuildDocumentNumber();

        return hasil;
    }

    /// <summary>
    /// The document number is "1" followed by the two-digit year and month of dateDocument. A year
    /// YY and month MM give "1YYMM", so every save and row cancel made for dates in the same month
    /// uses one number, and changing the date changes it.
    /// </summary>
    private string BuildDocumentNumber()
    {
        string hasil;
        hasil = "1" + dateDocument.DateTime.ToString("yyMM");

        return hasil;
    }

    /// <summary>
    /// Schema of the grid rows. Columns added without a type hold strings; the numeric ones are
    /// Double, which BtnEditRow_Click relies on when it unboxes Bm with a (double) cast. The names
    /// must match the grid FieldNames and the keys used by LoadData, SaveAdjustment,
    /// GridView_CellValueChanged and PrepareReport.
    /// </summary>
    private void CreateStatementTable()
    {
        statementTable = null;
        statementTable = new System.Data.DataTable("account_statement");
        statementTable.Columns.Add("Dokumen No");
        statementTable.Columns.Add("Type");
        statementTable.Columns.Add("Tipe Akun");
        statementTable.Columns.Add("Rk_Id");
        statementTable.Columns.Add("Acc_Id");
        statementTable.Columns.Add("Akun Id");
        statementTable.Columns.Add("Akun Nama");
        statementTable.Columns.Add("Rek");
        statementTable.Columns.Add("Id");
        statementTable.Columns.Add("Aks");
        statementTable.Columns.Add("Tipe_Magic");
        statementTable.Columns.Add("Debit_Sebelum", typeof(System.Double));
        statementTable.Columns.Add("Kredit_Sebelum", typeof(System.Double));
        statementTable.Columns.Add("Debit_Sesudah", typeof(System.Double));
        statementTable.Columns.Add("Kredit_Sesudah", typeof(System.Double));
        statementTable.Columns.Add("Nominal", typeof(System.Double));
        statementTable.Columns.Add("Bm", typeof(System.Double));
        statementTable.Columns.Add("Bm_Awal", typeof(System.Double));
        statementTable.Columns.Add("Nominal_Sat", typeof(System.Double));
        statementTable.Columns.Add("Total_Nominal", typeof(System.Double));
        statementTable.Columns.Add("Tanggal_Register", typeof(System.DateTime));
    }
    /// <summary>
    /// Both tables share one five-column string schema. Replacing them discards every detail row
    /// gathered or changed through the edit dialogs since the last load, which is why LoadData
    /// calls this only after its query succeeds.
    /// </summary>
    private void CreateBalanceTables()
    {
        // datatable untuk account balance buku besar
        debitBalanceTable = null;
        debitBalanceTable = new System.Data.DataTable("account_balance");

        debitBalanceTable.Columns.Add("Dokumen No");
        debitBalanceTable.Columns.Add("Saldo");
        debitBalanceTable.Columns.Add("Type");
        debitBalanceTable.Columns.Add("Akun Id");
        debitBalanceTable.Columns.Add("Nama");

        // datatable untuk account balance neraca lajur
        creditBalanceTable = null;
        creditBalanceTable = new System.Data.DataTable("account_balance_nlb");

        creditBalanceTable.Columns.Add("Dokumen No");
        creditBalanceTable.Columns.Add("Saldo");
        creditBalanceTable.Columns.Add("Type");
        creditBalanceTable.Columns.Add("Akun Id");
        creditBalanceTable.Columns.Add("Nama");
    }

    /// <summary>
    /// Maps the Otomatis combo text to the second GROUP BY column in BuildQuery. AKTIF gives
    /// REG_KASIR, NON-AKTIF gives REG_STOK, and any other text, including empty, falls back to
    /// REG_KASIR.
    /// </summary>
    private string GetGroupingColumn(string aks)
    {
        string wizard = string.Empty;
        switch (aks)
        {
            case "AKTIF":
                wizard = "REG_KASIR";
                break;
            case "NON-AKTIF":
                wizard = "REG_STOK";
                break;
            default:
                wizard = "REG_KASIR";
                break;
        }
        return wizard;
    }

    /// <summary>
    /// Sets button state for the current editMode. No branch disables btnRegister, and only qco
    /// calls SetAdjusterReadOnly. qcn and qcp leave btnEditRow as GridView_SelectionChanged last
    /// set it, while qco and qcm turn it off.
    /// </summary>
    private void ApplyEditMode()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.qco:
                {
                    btnRegister.Enabled = true;
                    btnEditRow.Enabled = false;
                    btnCancel.Image = ImageResources.GetImage008();
                    btnCancel.Text = "&Batal (F12)";
                    SetAdjusterReadOnly(false);
                    break;
                }
            case ValueConverter.EditMode.qcn:
                {
                    btnRegister.Enabled = true;
                    btnCancel.Image = ImageResources.GetImage008();
                    break;
                }
            case ValueConverter.EditMode.qcp:
                {
                    btnRegister.Enabled = true;
                    btnCancel.Image = ImageResources.GetImage008();
                    break;
                }
            case ValueConverter.EditMode.qcm:
                {
                    btnRegister.Enabled = true;
                    btnEditRow.Enabled = false;
                    btnCancel.Image = ImageResources.GetImage008();
                    ValueConverter.wlx(ValueConverter.tah);
                    break;
                }
        }
    }

    /// <summary>
    /// Resets the form to an empty state. It recreates configReader, fills the adjuster lookup and
    /// the group, warehouse and user combos, rebuilds the three tables, sets the date to today and
    /// sets Otomatis to AKTIF. CancelTransaction also calls it, so whatever is set here is also
    /// what a cancel restores.
    /// </summary>
    private void InitializeForm()
    {
        configReader = new ConfigReader();
        txtUnit.EditValue = AppSettings.buo;
        lookupAdjuster.EditValue = configReader.kab("01");
        // The grid is unbound first, and the assignment at the end binds the new table that
        // CreateStatementTable creates below.
        this.gridControl.DataSource = null;
        this.txtUser.EditValue = PermissionChecker.BranchId;
        ValueConverter.wlx(ValueConverter.taf);
        configReader.kac(lookupAdjuster, string.Empty);
        allocationEngine.mtc(cboGroup);
        // The empty item lets the user clear the group filter, and BuildFilter and BuildQuery then
        // leave out the Rk_Id condition. The empty item added to the user combo does the same for
        // the Aks condition.
        cboGroup.Properties.Items.Add(string.Empty);
        allocationEngine.msy(cboWarehouse);
        allocationEngine.mtd(cboUser);
        cboUser.Properties.Items.Add(string.Empty);
        // The warehouse defaults to AppSettings.buo, the same value put into the hidden txtUnit.
        // LoadData refuses to run while the warehouse text is empty.
        cboWarehouse.EditValue = AppSettings.buo;
        CreateStatementTable();
        CreateBalanceTables();
        // Today at midnight, so a save made right after opening uses the current month's document
        // number.
        dateDocument.DateTime = System.DateTime.Today;
        lblInfo.Text = string.Empty;
        cboAutomatic.Properties.Items.Add("AKTIF");
        cboAutomatic.Properties.Items.Add("NON-AKTIF");
        // AKTIF makes BuildQuery group by REG_KASIR until the user changes it.
        cboAutomatic.EditValue = "AKTIF";
        ValueConverter.tcc(repositoryTextEditNominal);
        ValueConverter.tca(colDebitBefore);
        ValueConverter.tca(colCreditBefore);
        ValueConverter.tca(colDebitAfter);
        ValueConverter.tca(colNominal);
        ValueConverter.tca(colCreditAfter);
        ValueConverter.tca(colDifference);
        ValueConverter.tca(colInitialDifference);
        this.gridControl.DataSource = this.statementTable;

        // Either condition alone disables the balance print button. The administrator check and
        // the license level jam check are independent.
        if (AppSettings.IsAdministrator == false)
        {
            btnPrintBalance.Enabled = false;
        }

        if (ComponentInfo.CurrentLevel == ComponentInfo.LicenseLevel.jam)
        {
            btnPrintBalance.Enabled = false;
        }

        // Cleared last because setting EditValue or DateTime above can raise the EditValueChanged
        // handlers that set filterChanged. Without this reset, the first save or export after
        // opening would be refused.
        filterChanged = false;
        rowsEdited = false;
    }

    /// <summary>
    /// When permissionChecker.jzt returns true for SELISIH at level jym, the adjuster lookup is
    /// locked regardless of status; otherwise status decides. ApplyEditMode calls this only in qco.
    /// </summary>
    private void SetAdjusterReadOnly(bool status)
    {
        bool sama_dengan_nol = permissionChecker.jzt("SELISIH", PermissionChecker.AccessLevel.jym, false);
        if (sama_dengan_nol == true)
        {
            lookupAdjuster.Properties.ReadOnly = true;
        }
        else
        {
            lookupAdjuster.Properties.ReadOnly = status;
        }
    }

    private void UpdateRowState(bool status)
    {
    }

    /// <summary>
    /// Moves qcm or qcp to qcn and refreshes the buttons. In qcn or qco it does nothing, so its
    /// many callers (cell edits, dialogs, control changes, RecalculateTotals) can call it
    /// repeatedly.
    /// </summary>
    private void MarkEdited()
    {
        if (editMode == ValueConverter.EditMode.qcm || editMode == ValueConverter.EditMode.qcp)
        {
            editMode = ValueConverter.EditMode.qcn;
            ApplyEditMode();
        }
    }

    /// <summary>
    /// Reads the DataTable behind the grid and returns without touching editMode if there is none.
    /// Otherwise it sums Total_Nominal over every row, rounds with Math.Round to
    /// AppSettings.UserName digits, and calls MarkEdited. Math.Round throws
    /// ArgumentOutOfRangeException when the digit count is outside 0 to 15.
    /// </summary>
    private void RecalculateTotals()
    {
        double Total_Nominal;

        System.Data.DataTable dt;
        dt = (System.Data.DataTable)gridControl.DataSource;

        Total_Nominal = 0.0;

        if (dt == null)
        {
            return;
        }

        //hitung total nominal
        foreach (System.Data.DataRow dr in dt.Rows)
        {
            Total_Nominal = Total_Nominal + ValueConverter.wmi(dr["Total_Nominal"]);
        }
        Total_Nominal = System.Math.Round(Total_Nominal, AppSettings.UserName);
        MarkEdited();
    }

    /// <summary>
    /// Guards first, then builds one RecordWriter batch for every changed row. The filter and empty
    /// checks come before ValidateStock, which shows its own warning and stops the save when any
    /// inventory row's detail count disagrees. Only after that is the document number fixed and the
    /// rows queued. Rows whose Bm is zero, and rows whose Type is neither Bank nor Kas, add
    /// nothing.
    /// </summary>
    private void SaveAdjustment()
    {
        RecordWriter pr;
        double total_nominal;
        string pesan1 = string.Empty;
        string kasir_stok, resi_kanwil, aks, jenis;
        string keterangan;
        resi_kanwil = string.Empty;
        jenis = string.Empty;
        aks = string.Empty;
        keterangan = string.Empty;
        kasir_stok = string.Empty;
        total_nominal = 0.0;
        double nominal = 0.0;
        int iterasi = 0;
        System.DateTime tanggal_register;
        string hasil = string.Empty;
        // The rows on screen were loaded under different filter values, so the user must press
        // Show first; focus is moved to that button.
        if (filterChanged == true)
        {
            pesan1 = "Anda belum menginput penyesuaian stok !";
            System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            btnShow.Focus();
            return;
        }

        System.Data.DataTable dt;
        dt = (System.Data.DataTable)gridControl.DataSource;
        // An empty grid stops here. A grid whose rows all have Bm zero still reaches the final
        // pr.dly call with nothing queued.
        if (dt.Rows.Count <= 0)
        {
            pesan1 = "Invoice masih kosong, silahkan ulangi !";
            System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            cboGroup.Focus();
            return;
        }

        int hasil1 = ValidateStock();
        if (hasil1 == 1)
        {
            return;
        }

        // One number for the whole save, taken from the document date's year and month. It is
        // written into the Type field of Bank records and matches what QueueBalanceEntries
        // recomputes for each row.
        string no_dok = this.GetDocumentNumber();

        pr = new RecordWriter();
        // loop baris dokumen detail

        foreach (System.Data.DataRow dr in dt.Rows)
        {
            kasir_stok = ValueConverter.wmh(dr["Dokumen No"]);
            resi_kanwil = ValueConverter.wmh(dr["Akun Id"]);
            jenis = ValueConverter.wmh(dr["Type"]);
            nominal = ValueConverter.wmi(dr["Bm"]);

            // Bm_Awal is the Bm loaded from the database and is left alone by grid edits, while Bm
            // is recomputed on each Nominal edit. The Kas path below passes both values.
            total_nominal = ValueConverter.wmi(dr["Bm_Awal"]);

            aks = ValueConverter.wmh(dr["Tipe_Magic"]);
            keterangan = ValueConverter.wmh(dr["Rk_Id"]);

            tanggal_register = dateDocument.DateTime;

            // In this form Type becomes Kas only in GridView_CellValueChanged, so rows loaded as
            // Barang Tambahan Otomatis are written only after an edit. Bank rows load with Bm 0,
            // so they too are written only after their Nominal is edited.
            if (jenis.Equals("Bank"))
            {
                if (nominal != 0)
                {
                    // A Bank row opens a qea record under the literal batch name, followed by its
                    // field calls and the parameterless dlz(). Dokumen No is written as a field
                    // here, unlike the Kas path.
                    pr.dly(RecordWriter.BatchKind.qea, "01020304");
                    pr.dlz("Dokumen No", kasir_stok);
                    pr.dlz("Type", no_dok);
                    pr.dlz("Tanggal Register", tanggal_register);
                    pr.dlz("Akun Id", resi_kanwil);
                    pr.dlz("Aks", ValueConverter.wmh(dr["Aks"]));
                    pr.dlz("Tipe_Magic", ValueConverter.wmh(dr["Tipe_Magic"]));
                    pr.dlz("Kredit_Sesudah", ValueConverter.wmi(dr["Kredit_Sesudah"]));
                    pr.dlz("Nominal", ValueConverter.wmi(dr["Nominal"]));
                    pr.dlz("Bm", nominal);
                    pr.dlz("Nominal_Sat", ValueConverter.wmi(dr["Nominal_Sat"]));
                    pr.dlz("Total_Nominal", ValueConverter.wmi(dr["Total_Nominal"]));
                    pr.dlz("Acc_Id", lookupAdjuster.EditValue);
                    pr.dlz("Id", ValueConverter.wlr());
                    pr.dlz("Pemakai", txtUser.EditValue);
                    pr.dlz("Keterangan", System.DateTime.Now);
                    pr.dlz();

                    // The sign of Bm picks the side: positive queues the debit-table entries and
                    // negative the credit-table entries, and QueueStatusFlag receives the signed
                    // Bm. For example, Kredit_Sesudah 10 edited to 12 gives Bm 2 and the D path.
                    if (nominal > 0)
                    {
                        this.QueueBalanceEntries(kasir_stok, "D", ref pr);
                        this.recordGateway.QueueStatusFlag(resi_kanwil, cboWarehouse.Text, aks, nominal, keterangan, ref pr);
                    }
                    else if (nominal < 0)
                    {
                        this.QueueBalanceEntries(kasir_stok, "K", ref pr);
                        this.recordGateway.QueueStatusFlag(resi_kanwil, cboWarehouse.Text, aks, nominal, keterangan, ref pr);
                    }

                    // iterasi counts only rows actually queued, and it is passed with the row
                    // total to ValueConverter.tca.
                    iterasi++;
                    ValueConverter.tca(dt.Rows.Count, iterasi, 1, 100);
                }
            }
            else if (jenis.Equals("Kas"))
            {
                if (nominal != 0)
                {
                    // A Kas row opens a qeb record without Dokumen No among its fields. Instead,
                    // the four-argument dly adds Dokumen No as an equality criterion on the row's
                    // number.
                    pr.dly(RecordWriter.BatchKind.qeb, "01020304");
                    pr.dlz("Tanggal Register", tanggal_register);
                    pr.dlz("Aks", ValueConverter.wmh(dr["Aks"]));
                    pr.dlz("Tipe_Magic", ValueConverter.wmh(dr["Tipe_Magic"]));
                    pr.dlz("Kredit_Sesudah", ValueConverter.wmi(dr["Kredit_Sesudah"]));
                    pr.dlz("Nominal", ValueConverter.wmi(dr["Nominal"]));
                    pr.dlz("Bm", nominal);
                    pr.dlz("Nominal_Sat", ValueConverter.wmi(dr["Nominal_Sat"]));
                    pr.dlz("Total_Nominal", ValueConverter.wmi(dr["Total_Nominal"]));
                    pr.dlz("Acc_Id", lookupAdjuster.EditValue);
                    pr.dlz("Id", ValueConverter.wlr());
                    pr.dlz("Pemakai", txtUser.EditValue);
                    pr.dlz("Keterangan", System.DateTime.Now);
                    pr.dly("Dokumen No", "=", kasir_stok, string.Empty);
                    pr.dlz();

                    if (nominal > 0)
                    {
                        this.QueueBalanceEntries(kasir_stok, "D", ref pr);
                        // Passes the negated loaded Bm and the new Bm, with the warehouse text and
                        // Tipe_Magic given twice. For Bm_Awal 4 edited to Bm -1 it receives -4 and
                        // -1.
                        this.recordGateway.QueueValidateStatus(resi_kanwil, cboWarehouse.Text, aks, -1 * total_nominal, cboWarehouse.Text, aks, nominal, keterangan, ref pr);
                    }
                    else if (nominal < 0)
                    {
                        this.QueueBalanceEntries(kasir_stok, "K", ref pr);
                        this.recordGateway.QueueValidateStatus(resi_kanwil, cboWarehouse.Text, aks, -1 * total_nominal, cboWarehouse.Text, aks, nominal, keterangan, ref pr);
                    }

                    iterasi++;
                    ValueConverter.tca(dt.Rows.Count, iterasi, 1, 100);
                }
            }
        }

        // Runs everything queued above. 0 means success; any other result leaves the message in
        // hasil. pr is dropped in either case.
        int hasil2 = pr.dly(out hasil);
        pr = null;

        // On success the form returns to qcm and reloads, which also rebuilds the detail tables
        // from the database.
        if (hasil2 == 0)
        {
            editMode = ValueConverter.EditMode.qcm;
            ApplyEditMode();
            pesan1 = string.Format("Transaksi penyesuaian stok berhasil di proses.", new object[] { });
            System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            LoadData(this.GetDocumentNumber());
        }
        else
        {
            // On failure editMode becomes qcn without ApplyEditMode. The grid rows and detail
            // tables stay as edited, and a later close or Show still prompts to save.
            editMode = ValueConverter.EditMode.qcn;
            pesan1 = "Kesalahan membuat penyesuaian stok !";
            ErrorReporter.ShowTextDialog(pesan1, hasil);
            return;
        }
    }

    /// <summary>
    /// Returns 1 after a warning when any inventory row's detail-row count differs from its scaled
    /// quantity, and 0 otherwise. Example: Bm -3 with a FetchScaledValue result of 2 needs exactly
    /// 6 rows in creditBalanceTable with that Dokumen No. SaveAdjustment and Form_FormClosing both
    /// stop on 1.
    /// </summary>
    private int ValidateStock()
    {
        int retval;
        string resi_kanwil = String.Empty;
        string resi_kanwil2 = String.Empty;
        int jml_barang;

        int ketemu;
        string rk_id = string.Empty;

        double nominal = 0.0;
        int stok_barang;

        retval = 0;
        stok_barang = 0;
        jml_barang = 0;

        ketemu = 0;

        // The table is null only before InitializeForm has built it, and then there is nothing to
        // check.
        if (statementTable == null)
        {
            return 0;
        }

        rk_id = "Jumlah penyesuaian stok tidak sesuai dengan jumlah fisik stok barang yang ada pada kode :\r\n";

        foreach (System.Data.DataRow dr in this.statementTable.Rows)
        {
            stok_barang = 0;

            // Only Persediaan rows are checked; rows of every other account type pass.
            if (ValueConverter.wmh(dr["Tipe Akun"]).Equals("Persediaan"))
            {
                //dapatkan jumlah barang tersebut pada Registrasi yang dipilih
                stok_barang = ValueConverter.wmj(dr["Bm"]);

                resi_kanwil = ValueConverter.wmh(dr["Akun Id"]);

                resi_kanwil2 = ValueConverter.wmh(dr["Tipe_Magic"]);

                // The sign chooses the table: positive counts debit-table rows and negative counts
                // credit-table rows with the same Dokumen No. Zero expects no rows at all.
                if (stok_barang > 0)
                {
                    jml_barang = CountDebitEntries(ValueConverter.wmh(dr["Dokumen No"]));
                }
                else if (stok_barang < 0)
                {
                    jml_barang = CountCreditEntries(ValueConverter.wmh(dr["Dokumen No"]));
                }
                else
                {
                    jml_barang = 0;
                }

                stok_barang = System.Math.Abs(stok_barang);

                // Called with a quantity of 1, and the result multiplies the absolute Bm.
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // number, so 2.5 becomes 2 and 3.5 becomes 4.
                nominal = recordGateway.FetchScaledValue(resi_kanwil, resi_kanwil2, 1);

                stok_barang = stok_barang * Convert.ToInt32(nominal);

                //cek apakah ada selisih dengan stok

                if (stok_barang != jml_barang)
                {
                    //jika ada selisih set sebagai tidak valid
                    rk_id = rk_id + "- " + resi_kanwil + " dengan selisih " + ValueConverter.wmh(dr["Akun Nama"]) + " barang\r\n";
                    ketemu = ketemu + 1;
                }
            }
        }

        rk_id = rk_id + "Mohon periksa penambahan/pengurangan stok tersebut!";

        // The warning lists every mismatching code in one message, and the count only decides
        // whether 1 is returned.
        if (ketemu > 0)
        {
            System.Windows.Forms.MessageBox.Show(rk_id, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            retval = 1;
        }

        return retval;
    }

    /// <summary>
    /// Counts the rows whose Dokumen No equals von using ordinal string comparison, returning zero
    /// for an empty table. CountCreditEntries does the same over the credit table.
    /// </summary>
    private int CountDebitEntries(string von)
    {
        int hasil = 0;
        foreach (System.Data.DataRow dr in debitBalanceTable.Rows)
        {
            if (ValueConverter.wmh(dr["Dokumen No"]).Equals(von))
            {
                hasil = hasil + 1;
            }
        }
        return hasil;
    }

    private int CountCreditEntries(string von)
    {
        int hasil = 0;
        foreach (System.Data.DataRow dr in creditBalanceTable.Rows)
        {
            if (ValueConverter.wmh(dr["Dokumen No"]).Equals(von))
            {
                hasil = hasil + 1;
            }
        }
        return hasil;
    }

    /// <summary>
    /// Queues detail-based records for one row onto the caller's RecordWriter. Only rows whose Type
    /// is Bank and whose Dokumen No equals kode take part. The D side calls QueueLogEvent and the K
    /// side calls QueueAuditRecord with the row's Saldo and "Keluar". Any other jenis queues
    /// nothing.
    /// </summary>
    private void QueueBalanceEntries(string kode, string jenis, ref RecordWriter exc)
    {
        string tipe_magic;
        string resi_kanwil;
        string nomor_dokumen = string.Empty;
        resi_kanwil = string.Empty;
        tipe_magic = string.Empty;
        // Recomputed for every call but identical to the number SaveAdjustment uses, because both
        // read dateDocument.
        nomor_dokumen = this.GetDocumentNumber();

        if (jenis.Equals("D"))
        {
            foreach (System.Data.DataRow dr in this.debitBalanceTable.Rows)
            {
                if (ValueConverter.wmh(dr["Type"]).Equals("Bank"))
                {
                    tipe_magic = ValueConverter.wmh(dr["Dokumen No"]);
                    resi_kanwil = ValueConverter.wmh(dr["Nama"]);
                    if (kode.Equals(tipe_magic))
                    {
                        recordGateway.QueueLogEvent(resi_kanwil, ValueConverter.wmh(dr["Akun Id"]), kode, nomor_dokumen, branchCode, ref exc);
                    }
                }
            }
        }
        else if (jenis.Equals("K"))
        {
            foreach (System.Data.DataRow dr in this.creditBalanceTable.Rows)
            {
                if (ValueConverter.wmh(dr["Type"]).Equals("Bank"))
                {
                    tipe_magic = ValueConverter.wmh(dr["Dokumen No"]);
                    resi_kanwil = ValueConverter.wmh(dr["Nama"]);
                    if (kode.Equals(tipe_magic))
                    {
                        recordGateway.QueueAuditRecord(resi_kanwil, ValueConverter.wmh(dr["Akun Id"]), tipe_magic, ValueConverter.wmh(dr["Saldo"]), nomor_dokumen, branchCode, "Keluar", ref exc);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds optional conditions for one union branch, where B is REGISTRASI. With both combos
    /// filled it returns " AND B.Aks = :tja_ak AND B.Rk_Id = :tja_bs"; with both empty it returns
    /// an empty string.
    /// </summary>
    private string BuildFilter()
    {
        string hasil;
        hasil = string.Empty;

        if (!((cboUser.Text.Trim()).Equals(string.Empty)))
        {
            hasil = hasil + " AND B.Aks = :tja_ak";
        }

        if (!((cboGroup.Text.Trim()).Equals(string.Empty)))
        {
            hasil = hasil + " AND B.Rk_Id = :tja_bs";
        }

        return hasil;
    }

    /// <summary>
    /// Builds twelve UNION ALL branches that each join a movement table to active REGISTRASI rows
    /// and repeat BuildFilter. The outer query applies the same conditions again and groups by
    /// ACCOUNT_ID plus the column from GetGroupingColumn.
    /// </summary>
    private string BuildQuery()
    {
        string hasil;
        hasil = string.Empty;
        // The warehouse text goes directly before .ACCOUNTBALANCE in the first branch, which is
        // why LoadData checks for empty warehouse text before building the query.
        hasil = "SELECT B.* FROM (SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM " + cboWarehouse.Text +
                ".ACCOUNTBALANCE A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM REGISTRASI_BELI A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM REGISTRASI_JUAL A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM RETUR_BELI A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM RETUR_JUAL A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM MUTASI_MASUK A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM MUTASI_KELUAR A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM PENYESUAIAN A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM PRODUKSI A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM PEMAKAIAN A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM PEMINJAMAN A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                " UNION ALL SELECT A.NOMOR_DOKUMEN, A.ACCOUNT_ID, A.TIPE, A.DEBIT, A.KREDIT FROM PENGEMBALIAN A, REGISTRASI B WHERE A.NOMOR_DOKUMEN = B.NOMOR_DOKUMEN AND B.AKTIF = 'AKTIF'" + BuildFilter() +
                ") B";
        // WHERE 1 = 1 lets each optional condition below start with AND whether or not another
        // came before it.
        hasil = hasil + " WHERE 1 = 1";

        if (!((cboUser.Text.Trim()).Equals(string.Empty)))
        {
            hasil = hasil + " AND B.Aks = :tja_ak";
        }
        if (!((cboGroup.Text.Trim()).Equals(string.Empty)))
        {
            hasil = hasil + " AND B.Rk_Id = :tja_bs";
        }
        // With show-all checked every group is kept. Otherwise HAVING drops accounts whose debit
        // minus credit sums to zero.
        if (chkShowAll.Checked == true)
        {
            hasil = hasil + " GROUP BY B.ACCOUNT_ID, " + GetGroupingColumn(cboAutomatic.Text);
        }
        else
        {
            hasil = hasil + " GROUP BY B.ACCOUNT_ID, " + GetGroupingColumn(cboAutomatic.Text) + " HAVING SUM(B.DEBIT-B.KREDIT)<>0";
        }

        return hasil;
    }

    /// <summary>
    /// Thin wrapper used by Refresh_Click; the parameter is handed straight to LoadData.
    /// </summary>
    private void ShowData(string nomor_dokumen)
    {
        LoadData(nomor_dokumen);
    }

    /// <summary>
    /// Loads the grid from the query for the chosen date, warehouse and filters. It refuses empty
    /// warehouse text, remembers the selection, runs the query and then rebuilds all three tables.
    /// For each result row it adds a grid row and, for inventory rows with non-zero Bm, the
    /// matching detail rows. It finishes by clearing filterChanged and returning to qcm.
    /// </summary>
    private void LoadData(string nomor_dokumen)
    {
        System.Data.DataRow dr_grid;
        string[] pr;
        string akun_id;
        string id_akun;
        double debit;

        string query = string.Empty;
        int nomor;
        int bulan;
        int tahun;

        string tipe_akun;

        tipe_akun = string.Empty;
        akun_id = string.Empty;
        debit = 0;
        nomor = 0;
        bulan = 0;
        tahun = 0;

        System.DateTime tgl_awal_bulan;
        // The document date with its time dropped. It is kept as tanggal_register, bound as
        // tja_bulan_ini and stamped on Bank rows.
        tgl_awal_bulan = new System.DateTime(this.dateDocument.DateTime.Year, this.dateDocument.DateTime.Month, this.dateDocument.DateTime.Day);

        System.DateTime tanggal_register = tgl_awal_bulan;

        // Midnight plus one day minus one second is 23:59:59 of the document day. This value is
        // bound as tja_tgl_akhir_bulan and shown in lblInfo.
        tgl_awal_bulan = tgl_awal_bulan.AddDays(1);
        tgl_awal_bulan = tgl_awal_bulan.AddSeconds(-1);

        System.DateTime tgl_sebelum_bulan_awal;
        // The first day of the document month, bound as tja_tgl_awal_bulan.
        tgl_sebelum_bulan_awal = new System.DateTime(tgl_awal_bulan.Year, tgl_awal_bulan.Month, 1);

        // Previous month and its year: January wraps to month 12 of the year before, and any other
        // month N gives N-1 of the same year.
        if (tgl_awal_bulan.Month == 1)
        {
            tahun = tgl_awal_bulan.Year - 1;
            bulan = 12;
        }
        else
        {
            tahun = tgl_awal_bulan.Year;
            bulan = tgl_awal_bulan.Month - 1;
        }

        this.lblInfo.Text = "* Transaksi Tanggal : " + tgl_awal_bulan.ToString();

        // Checked before any rows are cleared, so an empty warehouse leaves the grid as it was.
        if (this.cboWarehouse.Text.ToString().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show("Penyesuaian stok tidak dapat diproses karena ada resi_kanwil yang bernilai 0 !", AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            this.cboWarehouse.Focus();
            return;
        }

        int intSelectedIndex;
        intSelectedIndex = -1;

        // Remembers the first selected row so it can be reselected after the reload. With nothing
        // selected the indexing throws and the index stays -1.
        try
        {
            intSelectedIndex = this.gridView.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }

        // Cleared before the query runs, so a failed query leaves an empty grid.
        statementTable.Rows.Clear();

        query = this.BuildQuery();

        // uf(text) sets the statement, uf(name, value) binds each named parameter, and uf(name,
        // ref table) runs it. All parameters are bound whether or not BuildQuery referenced them.
        dataAccess.uf(query);
        dataAccess.uf("tja_tgl_awal_bulan", tgl_sebelum_bulan_awal);
        dataAccess.uf("tja_tgl_akhir_bulan", tgl_awal_bulan);
        dataAccess.uf("tja_bulan_ini", tanggal_register);
        dataAccess.uf("tja_bulan_lalu", bulan);
        dataAccess.uf("tja_tahun_lalu", tahun);
        dataAccess.uf("tja_bs", this.cboGroup.EditValue);
        dataAccess.uf("tja_ak", this.cboUser.Text);
        dataAccess.uf("tja_txt", this.cboWarehouse.Text);

        System.Data.DataTable hasil = null;
        int hasil1 = dataAccess.uf(queryName, ref hasil);

        // A positive result aborts without a message. The detail tables keep their previous rows
        // and editMode is unchanged.
        if (hasil1 > 0)
        {
            return;
        }

        // New tables are created only after a successful query, and the detail rows are then
        // rebuilt below for inventory rows only.
        this.CreateBalanceTables();
        this.CreateStatementTable();

        if (hasil != null)
        {
            foreach (System.Data.DataRow dr in hasil.Rows)
            {
                nomor++;
                dr_grid = statementTable.NewRow();

                id_akun = ValueConverter.wmh(dr["Akun Id"]);

                // A synthetic id made from the document's yyMM, the account id and the warehouse,
                // joined by dashes; account A1 in warehouse W1 gives YYMM-A1-W1. It becomes
                // Dokumen No when the result has no document number, and it is the key passed to
                // LoadBalanceEntries.
                pr = new string[5];
                pr[0] = tanggal_register.ToString("yyMM");
                pr[1] = "-";
                pr[2] = id_akun;
                pr[3] = "-";
                pr[4] = cboWarehouse.Text;

                akun_id = string.Concat(pr);

                //mencari tipe akun
                tipe_akun = ValueConverter.wmh(dr["account_balance"]);

                if (ValueConverter.wmh(dr["Nomor_Dokumen"]).Equals(string.Empty))
                {
                    dr_grid["Dokumen No"] = akun_id;
                }
                else
                {
                    dr_grid["Dokumen No"] = ValueConverter.wmh(dr["Nomor_Dokumen"]);
                }
                // Acc_Id holds the running row number 1, 2, 3 and so on, shown in the Hasil
                // column. SaveAdjustment writes the adjuster lookup value to its Acc_Id field
                // instead.
                dr_grid["Acc_Id"] = nomor;
                dr_grid["Tipe Akun"] = tipe_akun;
                dr_grid["Akun Id"] = id_akun;
                dr_grid["Rk_Id"] = ValueConverter.wmh(dr["Rk_Id"]);
                dr_grid["Akun Nama"] = ValueConverter.wmh(dr["Akun Nama"]);
                dr_grid["Rek"] = ValueConverter.wmh(dr["Rek"]);
                dr_grid["Id"] = ValueConverter.wmh(dr["Id"]);
                dr_grid["Aks"] = cboWarehouse.Text;
                dr_grid["Tipe_Magic"] = ValueConverter.wmh(dr["Tipe_Magic"]);
                dr_grid["Nominal_Sat"] = ValueConverter.wmi(dr["Nominal_Satuan"]);
                dr_grid["Debit_Sebelum"] = ValueConverter.wmi(dr["Debit"]);
                dr_grid["Kredit_Sebelum"] = ValueConverter.wmi(dr["Kredit"]);
                dr_grid["Debit_Sesudah"] = ValueConverter.wmi(dr["Debit_Rp"]);

                // A null Nominal marks a Bank row: Nominal starts equal to Kredit_Sesudah, so Bm
                // is 0, and the date is the document day. Otherwise it is an automatic row whose
                // Bm comes from the result and is copied into Bm_Awal for later reversal and
                // saving.
                if (dr["Nominal"] == System.DBNull.Value)
                {
                    dr_grid["Kredit_Sesudah"] = ValueConverter.wmi(dr["Kredit_Sesudah"]);
                    dr_grid["Nominal"] = ValueConverter.wmi(dr["Kredit_Sesudah"]);
                    dr_grid["Bm"] = 0;
                    dr_grid["Bm_Awal"] = 0;
                    dr_grid["Type"] = "Bank";
                    debit = 0.0;
                    dr_grid["Tanggal_Register"] = tanggal_register;
                }
                else
                {
                    dr_grid["Kredit_Sesudah"] = ValueConverter.wmi(dr["Kredit_Sesudah"]);
                    dr_grid["Nominal"] = ValueConverter.wmi(dr["Nominal"]);
                    dr_grid["Bm"] = ValueConverter.wmi(dr["Bm"]);
                    dr_grid["Bm_Awal"] = ValueConverter.wmi(dr["Bm"]);
                    dr_grid["Type"] = "Barang Tambahan Otomatis";
                    debit = ValueConverter.wmi(dr["Bm"]);

                    dr_grid["Tanggal_Register"] = ValueConverter.tca(dr["Tanggal_Register"]);
                }

                statementTable.Rows.Add(dr_grid);

                // Only inventory automatic rows with non-zero Bm pull detail rows. debit stays 0
                // for Bank rows, so they never do.
                if (tipe_akun.Equals("Persediaan"))
                {
                    if (debit > 0)
                    {
                        this.LoadBalanceEntries(akun_id, "D");
                    }
                    else if (debit < 0)
                    {
                        this.LoadBalanceEntries(akun_id, "K");
                    }
                }
            }
        }

        // Reset after a successful load so saving and export are allowed again. The grid is
        // rebound to the new table, the earlier selection is restored and editMode returns to qcm.
        this.filterChanged = false;

        this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridControl.DataSource = this.statementTable;
        this.gridView.ClearSelection();
        this.gridView.SelectRow(intSelectedIndex);
        editMode = ValueConverter.EditMode.qcm;
        ApplyEditMode();
        hasil = null;
    }

    /// <summary>
    /// Runs the named detail query for one document and branch, using TJASTKDEB for D and TJASTKKRE
    /// for K. Each result row is appended to the matching side's table with Type Barang Tambahan
    /// Otomatis and Dokumen No taken from OD_Kode; Saldo is left unset. A positive result from uf
    /// returns without adding anything, and any other posisi does nothing.
    /// </summary>
    private void LoadBalanceEntries(string nomor_dokumen, string posisi)
    {
        System.Data.DataTable dt;
        int intLoop1;

        System.Data.DataRow drr;

        string prq = string.Empty;

        if (posisi.Equals("D"))
        {
            prq = "TJASTKDEB";
            dataAccess.uf(prq);
            dataAccess.uf("tiuo_no", nomor_dokumen);
            dataAccess.uf("tiuo_aks", this.branchCode);

            dt = null;
            int retval = dataAccess.uf("account_balance", ref dt);
            if (retval > 0)
            {
                return;
            }
            if (dt != null)
            {
                for (intLoop1 = 0; intLoop1 < dt.Rows.Count; intLoop1++)
                {
                    drr = this.debitBalanceTable.NewRow();
                    drr["Dokumen No"] = ValueConverter.wmh(dt.Rows[intLoop1]["OD_Kode"]);
                    drr["Type"] = "Barang Tambahan Otomatis";
                    drr["Akun Id"] = ValueConverter.wmh(dt.Rows[intLoop1]["Akun Id"]);
                    drr["Nama"] = ValueConverter.wmh(dt.Rows[intLoop1]["Nama"]);
                    this.debitBalanceTable.Rows.Add(drr);
                }
            }
        }
        else if (posisi.Equals("K"))
        {
            prq = "TJASTKKRE";
            dataAccess.uf(prq);
            dataAccess.uf("tiuo_no", nomor_dokumen);
            dataAccess.uf("tiuo_aks", this.branchCode);

            dt = null;
            int retval = dataAccess.uf("account_balance", ref dt);
            if (retval > 0)
            {
                return;
            }

            if (dt != null)
            {
                for (intLoop1 = 0; intLoop1 < dt.Rows.Count; intLoop1++)
                {
                    drr = this.creditBalanceTable.NewRow();
                    drr["Dokumen No"] = ValueConverter.wmh(dt.Rows[intLoop1]["OD_Kode"]);
                    drr["Type"] = "Barang Tambahan Otomatis";
                    drr["Akun Id"] = ValueConverter.wmh(dt.Rows[intLoop1]["Akun Id"]);
                    drr["Nama"] = ValueConverter.wmh(dt.Rows[intLoop1]["Nama"]);
                    this.creditBalanceTable.Rows.Add(drr);
                }
            }
        }

        dt = null;
    }

    /// <summary>
    /// Discards the current work after an optional confirmation. In qcm, qcn or qcp it returns to
    /// qcm and reruns InitializeForm, which resets the date to today; in qco it skips that reset.
    /// It then reloads in every mode, so the grid shows data for the date left in dateDocument.
    /// </summary>
    private void CancelTransaction(bool show)
    {
        string pesan1 = string.Empty;
        string hasil = this.GetDocumentNumber();

        ValueConverter.wlt(0);

        if (show)
        {
            pesan1 = string.Format("Apakah anda yakin ingin membatalkan transaksi dengan nomor : {0}?", hasil);
            if (System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
        }

        if (editMode == ValueConverter.EditMode.qcm)
        {
            editMode = ValueConverter.EditMode.qcm;
            ApplyEditMode();
            this.InitializeForm();
        }
        else if (editMode == ValueConverter.EditMode.qcn || editMode == ValueConverter.EditMode.qcp)
        {
            editMode = ValueConverter.EditMode.qcm;
            ApplyEditMode();
            this.InitializeForm();
        }

        this.LoadData(hasil);
    }

    /// <summary>
    /// Wraps the save between ValueConverter.tcb() and tcc(). The button is captioned H&amp;apus
    /// but runs SaveAdjustment, and F11 reaches this handler through Form_KeyDown when the button
    /// is enabled.
    /// </summary>
    private void BtnProcess_Click(object sender, System.EventArgs e)
    {
        ValueConverter.tcb();
        SaveAdjustment();
        ValueConverter.tcc();
    }

    /// <summary>
    /// F12 reaches this handler through Form_KeyDown. The cancel always asks for confirmation here,
    /// unlike the calls from closing and Show.
    /// </summary>
    private void BtnCancel_Click(object sender, System.EventArgs e)
    {
        ValueConverter.tcb();
        CancelTransaction(true);
        ValueConverter.tcc();
    }

    private void BtnExit_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Reverses the selected row after confirmation; the Delete key in the grid also routes here.
    /// For inventory rows the sign of Bm chooses which detail table goes to ValueConverter.tcb and
    /// which gateway command is queued. It then queues a warehouse reversal and a qed record keyed
    /// on the row's Dokumen No, runs the batch and reloads on success.
    /// </summary>
    private void BtnDuplicate_Click(object sender, System.EventArgs e)
    {
        int intSelectedIndex = -1;

        string product_id = string.Empty;
        string Kode = string.Empty;
        string pesan1;
        RecordWriter pr;

        double nominal;

        string rk_id, resi_kanwil, aks;
        aks = string.Empty;

        resi_kanwil = string.Empty;

        rk_id = string.Empty;
        nominal = 0.0;

        double qty = 0.0;
        string keterangan = string.Empty;

        try
        {
            intSelectedIndex = this.gridView.GetSelectedRows()[0];
        }
        catch (Exception)
        {
            return;
        }

        product_id = ((this.gridView.GetRowCellValue(intSelectedIndex, "Akun Id")).ToString());
        Kode = ((this.gridView.GetRowCellValue(intSelectedIndex, "Dokumen No")).ToString());
        resi_kanwil = this.GetDocumentNumber();
        this.gridView.GetRowCellValue(intSelectedIndex, "Type").ToString();
        rk_id = ((this.gridView.GetRowCellValue(intSelectedIndex, "Tipe Akun")).ToString());
        nominal = Convert.ToDouble((this.gridView.GetRowCellValue(intSelectedIndex, "Bm")));
        qty = Convert.ToDouble((this.gridView.GetRowCellValue(intSelectedIndex, "Bm_Awal")));
        aks = ((this.gridView.GetRowCellValue(intSelectedIndex, "Tipe_Magic")).ToString());
        keterangan = ((this.gridView.GetRowCellValue(intSelectedIndex, "Rk_Id")).ToString());

        if ((product_id.Equals(string.Empty)))
        {
            return;
        }

        // The && order matters: SaveCodedEntry runs only for inventory rows with positive Bm. A
        // result of 2 refuses the cancel before any confirmation is shown.
        if (rk_id.Equals("Persediaan") && nominal > 0 && this.recordGateway.SaveCodedEntry(resi_kanwil, product_id, Kode, branchCode) == 2)
        {
            pesan1 = string.Format("Maaf produk {0} sudah terpakai oleh dokumen yang lain dan tidak bisa dibatalkan !", product_id);
            System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            return;
        }

        pesan1 = string.Format("Apakah anda yakin ingin membatalkan SKU {0}?", product_id);
        if (System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
        {
            pr = new RecordWriter();

            String hasil = string.Empty;

            // membatalkan buku besar umum
            if (rk_id.Equals("Persediaan"))
            {
                // Positive Bm passes the debit table to tcb and queues QueueEntryCommand, while
                // negative Bm passes the credit table and queues QueueCriteriaCommand. A zero Bm
                // queues neither, and only the warehouse reversal and the qed record follow.
                if (nominal > 0)
                {
                    ValueConverter.tcb(this.debitBalanceTable, Kode);
                    this.recordGateway.QueueEntryCommand(resi_kanwil, product_id, Kode, this.branchCode, ref pr);
                }
                else if (nominal < 0)
                {
                    ValueConverter.tcb(this.creditBalanceTable, Kode);
                    this.recordGateway.QueueCriteriaCommand(resi_kanwil, Kode, this.branchCode, "Persediaan", ref pr);
                }
            }

            // membatalkan buku besar gudang
            this.recordGateway.QueueStatusFlag(product_id, cboWarehouse.Text, aks, -1 * qty, keterangan, ref pr);

            // Queued after the warehouse reversal, which receives the negated Bm_Awal, so a loaded
            // Bm of 5 is reversed with -5. The qed record is limited by the criterion Dokumen No
            // equal to the row's number.
            pr.dly(RecordWriter.BatchKind.qed, this.queryName);
            pr.dly("Dokumen No", "=", Kode, string.Empty);
            pr.dlz();

            // On success the grid and detail tables are reloaded. Otherwise hasil is shown in the
            // error dialog and the grid stays as it was.
            int retval = pr.dly(out hasil);
            pr = null;

            if (retval == 0)
            {
                this.LoadData(resi_kanwil);
            }
            else
            {
                pesan1 = string.Format("Dokumen bukti penjualan tunai tidak dapat dibatalkan, karena ada SKU yang tidak dapat dibatalkan !", new object[] { });
                ErrorReporter.ShowTextDialog(pesan1, hasil);
            }
        }
    }

    /// <summary>
    /// Opens the matching detail dialog for the selected inventory row: EntryEditorForm with the
    /// debit table for positive Bm, or CreditDialog with the credit table for negative Bm. The
    /// dialogs receive the quantity scaled by FetchScaledValue, and the form is marked edited when
    /// the dialog reports a change.
    /// </summary>
    private void BtnEditRow_Click(object sender, System.EventArgs e)
    {
        int intSelectedIndex = -1;
        string product_id = string.Empty;
        string pesan;
        double nominal, nominal_konversi;
        CreditDialog frm_kredit;
        string kode, tipe_magic, jenis;
        EntryEditorForm frm_debit;
        string tipe_akun = string.Empty;
        pesan = string.Empty;
        kode = string.Empty;
        tipe_magic = string.Empty;
        jenis = string.Empty;
        nominal = 0.0;
        nominal_konversi = 0.0;

        // Read order matters. If the Bm cast throws, product_id and kode are already set while
        // nominal stays 0, so the not-an-item message below is shown instead of the no-row
        // message.
        try
        {
            intSelectedIndex = this.gridView.GetSelectedRows()[0];

            product_id = ((this.gridView.GetRowCellValue(intSelectedIndex, "Akun Id")).ToString());
            kode = ((this.gridView.GetRowCellValue(intSelectedIndex, "Dokumen No")).ToString());
            tipe_magic = ((this.gridView.GetRowCellValue(intSelectedIndex, "Tipe_Magic")).ToString());
            tipe_akun = ((this.gridView.GetRowCellValue(intSelectedIndex, "Tipe Akun")).ToString());
            nominal = (double)(this.gridView.GetRowCellValue(intSelectedIndex, "Bm"));
            jenis = ((this.gridView.GetRowCellValue(intSelectedIndex, "Type")).ToString());
        }
        catch (Exception)
        {
        }

        if ((product_id.Equals(string.Empty)))
        {
            pesan = string.Format("Tidak ada akun yang bisa di pilih untuk membatalkan !", new object[] { });
            System.Windows.Forms.MessageBox.Show(pesan, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            return;
        }

        // Serah accounts are refused before any dialog opens.
        if (tipe_akun.Equals("Serah"))
        {
            pesan = string.Format("Maaf produk ini tidak bisa dibatalkan !", new object[] { });
            System.Windows.Forms.MessageBox.Show(pesan, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            return;
        }

        // Positive Bm is scaled as it stands. Automatic rows call web on the dialog before it is
        // shown.
        if (nominal > 0)
        {
            nominal_konversi = this.recordGateway.FetchScaledValue(product_id, tipe_magic, nominal);
            frm_debit = new EntryEditorForm(product_id, kode, null, nominal_konversi, branchCode, debitBalanceTable);
            if (jenis.Equals("Barang Tambahan Otomatis"))
            {
                frm_debit.web();
            }
            frm_debit.ShowDialog();
            // wea decides whether the form becomes edited; closing the dialog without a change
            // leaves editMode as it was.
            bool diubah_debit = frm_debit.wea();
            frm_debit.Dispose();
            if (diubah_debit)
            {
                MarkEdited();
                return;
            }
        }
        else if (nominal < 0)
        {
            // The credit side scales the absolute Bm and also receives the document number and
            // txtUnit text. Automatic rows call wlj before the dialog is shown.
            nominal_konversi = this.recordGateway.FetchScaledValue(product_id, tipe_magic, System.Math.Abs(nominal));
            frm_kredit = new CreditDialog(product_id, kode, null, this.GetDocumentNumber(), nominal_konversi, branchCode, creditBalanceTable);
            frm_kredit.ssz(txtUnit.Text);
            if (jenis.Equals("Barang Tambahan Otomatis"))
            {
                frm_kredit.wlj();
            }
            frm_kredit.ShowDialog();
            bool diubah_kredit = frm_kredit.wli();
            frm_kredit.Dispose();
            if (diubah_kredit)
            {
                MarkEdited();
                return;
            }
        }
        else
        {
            pesan = string.Format("Produk tidak bisa dibatalkan karena bukan BARANG !", new object[] { });
            System.Windows.Forms.MessageBox.Show(pesan, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Updates the edit button for the new selection. Totals are recalculated on the first
    /// selection change after an edit, rather than on every cell change. The button is enabled only
    /// when the selected row has a non-empty Akun Id and Tipe Akun Persediaan.
    /// </summary>
    private void GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int intSelectedIndex = -1;
        string product_id = string.Empty;
        string jenis_awal = string.Empty;

        try
        {
            intSelectedIndex = this.gridView.GetSelectedRows()[0];
            if (intSelectedIndex >= 0)
            {
                product_id = ((this.gridView.GetRowCellValue(intSelectedIndex, "Akun Id")).ToString());
                jenis_awal = ((this.gridView.GetRowCellValue(intSelectedIndex, "Tipe Akun")).ToString());
                this.gridView.GetRowCellValue(intSelectedIndex, "Keterangan").ToString();
            }
        }
        catch (Exception)
        {
        }

        try
        {
            if (intSelectedIndex >= 0)
            {
                this.gridView.GetRowCellValue(intSelectedIndex, "Type").ToString();
            }
        }
        catch (Exception)
        {
        }

        if (this.rowsEdited)
        {
            this.RecalculateTotals();
            this.rowsEdited = false;
        }

        if (product_id.Equals(string.Empty)) {
            this.btnEditRow.Enabled = false;
            return;
        }

        if (jenis_awal.Equals("Persediaan"))
        {
            this.btnEditRow.Enabled = true;
        }
        else
        {
            this.btnEditRow.Enabled = false;
        }
    }

    /// <summary>
    /// Recomputes a row after a Nominal edit. Bm is the new Nominal minus Kredit_Sesudah, and
    /// Total_Nominal is Nominal_Sat times the absolute Bm. Example: Kredit_Sesudah 10 edited to 7
    /// gives Bm -3, and with Nominal_Sat 2.5 Total_Nominal becomes 7.5. Every change ends by
    /// marking the form edited and setting rowsEdited.
    /// </summary>
    private void GridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        double Nominal, harga_seharusnya;
        string product_id = string.Empty;
        object Nilai = e.Value;
        string tipe = string.Empty;
        string tipe_akun = string.Empty;
        double Bm, sat, nominal_satuan, nominal_satuan2;
        nominal_satuan = 0.0;
        nominal_satuan2 = 0.0;
        Nominal = 0.0;
        Bm = 0.0;
        sat = 0.0;
        harga_seharusnya = 0.0;
        product_id = string.Empty;
        tipe = string.Empty;

        try
        {
            // Type is read before any change, so a row that was Bank stays Bank after the edits
            // below, while any other row becomes Kas.
            tipe = ((this.gridView.GetRowCellValue(e.RowHandle, "Type")).ToString());
        }
        catch (Exception)
        {
        }

        // Edits to Akun Id skip the recalculation but, like every other column, still mark the
        // form edited.
        if (!(e.Column.FieldName.Equals("Akun Id")))
        {
            if (e.Column.FieldName.Equals("Nominal"))
            {
                try
                {
                    nominal_satuan2 = Convert.ToDouble(Nilai);
                    product_id = ((this.gridView.GetRowCellValue(e.RowHandle, "Dokumen No")).ToString());

                    sat = Convert.ToDouble((this.gridView.GetRowCellValue(e.RowHandle, "Bm")));

                    nominal_satuan = Convert.ToDouble((this.gridView.GetRowCellValue(e.RowHandle, "Kredit_Sesudah")));

                    Bm = nominal_satuan2 - nominal_satuan;

                    Nominal = Convert.ToDouble((this.gridView.GetRowCellValue(e.RowHandle, "Nominal_Sat")));

                    harga_seharusnya = Nominal * System.Math.Abs(Bm);

                    this.gridView.SetRowCellValue(e.RowHandle, "Total_Nominal", harga_seharusnya);
                    this.gridView.SetRowCellValue(e.RowHandle, "Bm", Bm);

                    if (!(tipe.Equals("Bank")))
                    {
                        this.gridView.SetRowCellValue(e.RowHandle, "Type", "Kas");
                    }

                    tipe_akun = ((this.gridView.GetRowCellValue(e.RowHandle, "Tipe Akun")).ToString());

                    // sat holds Bm from before this edit. If Bm was negative and is now 0 or more,
                    // the credit table and the row's Dokumen No go to ValueConverter.tcb; if Bm
                    // was positive and is now 0 or less, the debit table does. For example, an old
                    // Bm of 2 and a new Bm of -1 send the debit table.
                    if (tipe_akun.Equals("Persediaan"))
                    {
                        if (sat < 0)
                        {
                            if (Bm >= 0)
                            {
                                ValueConverter.tcb(this.creditBalanceTable, product_id);
                            }
                        }
                        else if (sat > 0)
                        {
                            if ((Bm <= 0))
                            {
                                ValueConverter.tcb(this.debitBalanceTable, product_id);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.Column.FieldName.Equals("Aks"))
            {
                if (!(tipe.Equals("Bank")))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, "Type", "Kas");
                }
            }
        }
        this.MarkEdited();

        this.rowsEdited = true;
    }

    /// <summary>
    /// A row without Akun Id is rejected and a Left key is sent. GridView_InvalidRowException sets
    /// NoAction, so no message box appears.
    /// </summary>
    private void GridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        double banyak = 0.0;
        string jenis = string.Empty;
        string product_id = string.Empty;
        string Kode = string.Empty;

        try
        {
            jenis = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, "Tipe Akun"));
            product_id = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, "Akun Id"));
            Kode = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, "Tipe_Magic"));
            Kode = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, "Dokumen No"));
        }
        catch (Exception)
        {
        }
        if (product_id.Equals(string.Empty))
        {
            System.Windows.Forms.SendKeys.Send("{LEFT}");
            e.Valid = false;
        }

        if (jenis.Equals("Persediaan"))
        {
            banyak = System.Math.Floor(banyak);
        }
        this.UpdateRowState(true);
    }

    /// <summary>
    /// Runs every 1000 ms from the designer timer. "hh" is the 12-hour clock without an AM/PM
    /// marker.
    /// </summary>
    private void TimerClock_Tick(object sender, System.EventArgs e)
    {
        this.txtMachine.Text = System.DateTime.Now.ToString("hh:mm:ss");
    }

    /// <summary>
    /// A stock mismatch from ValidateStock always keeps the form open. In qcn or qco the user is
    /// asked: Yes saves but still cancels the close, Cancel stays, and No discards through
    /// CancelTransaction and lets the close continue.
    /// </summary>
    private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        int hasil;

        hasil = this.ValidateStock();
        if (hasil == 1)
        {
            e.Cancel = true;
            return;
        }

        if (editMode == ValueConverter.EditMode.qcn || editMode == ValueConverter.EditMode.qco)
        {
            System.Windows.Forms.DialogResult hr = System.Windows.Forms.MessageBox.Show("Anda ingin menyimpan data penyesuaian stok ini?", AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (hr == System.Windows.Forms.DialogResult.Yes)
            {
                this.SaveAdjustment();
                e.Cancel = true;
                return;
            }
            else if (hr == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (hr == System.Windows.Forms.DialogResult.No)
            {
                this.CancelTransaction(false);
            }
        }

        // Runs only when the close is not cancelled, after any discard.
        ValueConverter.wlx(ValueConverter.taf);
    }

    /// <summary>
    /// Builds reportDataSet for the export buttons and refuses an empty grid.
    /// </summary>
    private void PrepareReport()
    {
        if (this.statementTable.Rows.Count <= 0)
        {
            string pesan1 = "Invoice masih kosong, silahkan ulangi !";
            System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            this.cboGroup.Focus();
            return;
        }

        System.Data.DataTable dt = null;
        // The copy keeps statementTable intact, and the five working columns are removed from the
        // copy only.
        dt = this.statementTable.Copy();
        dt.TableName = "PENYESUAIAN STOK";
        dt.Columns.Remove("Dokumen No");
        dt.Columns.Remove("Type");
        dt.Columns.Remove("Tipe Akun");
        dt.Columns.Remove("Nominal_Sat");
        dt.Columns.Remove("Total_Nominal");

        // The data set ends up with two tables: the row copy and the table returned by oRpt.vpc()
        // after the company settings and the three captions are set through alx.
        this.reportDataSet.Tables.Clear();
        this.reportDataSet.Tables.Add(dt);

        ReportBuilder oRpt = new ReportBuilder();
        oRpt.alx("p_namaperusahaan", SettingsLoader.GetSetting("NAMA_PERUSAHAAN"));
        oRpt.alx("p_kotaperusahaan", SettingsLoader.GetSetting("KOTA_PERUSAHAAN"));
        oRpt.alx("p_namacabang", SettingsLoader.GetSetting("NAMA_CABANG"));
        oRpt.alx("p_alamatperusahaan", SettingsLoader.GetSetting("ALAMAT_PERUSAHAAN"));
        oRpt.alx("p_alamatcabang", SettingsLoader.GetSetting("ALAMAT_CABANG"));
        oRpt.alx("p_telpfax", SettingsLoader.GetSetting("TELP_PERUSAHAAN"));
        oRpt.alx("p_fax", SettingsLoader.GetSetting("FAX_PERUSAHAAN"));

        string caption;
        caption = "Tanggal : " + this.dateDocument.DateTime.ToString("dd-MM-yyyy HH:mm:ss");
        string caption1;
        caption1 = string.Empty;

        oRpt.alx("parameter1", caption);
        caption1 = "Asal Gudang : " + this.cboGroup.Text;
        oRpt.alx("parameter2", caption1);
        caption1 = "Nama User : " + this.cboUser.Text;
        oRpt.alx("parameter3", caption1);

        dt = oRpt.vpc();
        this.reportDataSet.Tables.Add(dt);
        dt = null;
    }

    /// <summary>
    /// Same guards as BtnPrintBalance_Click, then exports through ExcelExporter.eek with the
    /// ProformaInvoice_v1 template in the Desain folder under the startup path. Ctrl+P reaches here
    /// when the button is enabled.
    /// </summary>
    private void BtnRegister_Click(object sender, System.EventArgs e)
    {
        string pesan1 = string.Empty;

        if (this.statementTable.Rows.Count <= 0)
        {
            pesan1 = "Invoice masih kosong, silahkan ulangi !";
            System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            this.cboGroup.Focus();
            return;
        }

        if (filterChanged == true)
        {
            pesan1 = "Anda belum menginput penyesuaian stok !";
            System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            this.btnShow.Focus();
            return;
        }

        this.PrepareReport();
        string desain = "ProformaInvoice_v1";
        ExcelExporter.eek(System.Windows.Forms.Application.StartupPath + "/Desain/" + desain + AppSettings.FileExtension, this.reportDataSet);
    }

    /// <summary>
    /// Differs from BtnRegister_Click only in calling ExcelExporter.eem. InitializeForm disables
    /// this button for non-administrators and for license level jam.
    /// </summary>
    private void BtnPrintBalance_Click(object sender, System.EventArgs e)
    {
        string pesan1 = string.Empty;

        if (this.statementTable.Rows.Count <= 0)
        {
            pesan1 = "Invoice masih kosong, silahkan ulangi !";
            System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            this.cboGroup.Focus();
            return;
        }

        if (filterChanged == true)
        {
            pesan1 = "Anda belum menginput penyesuaian stok !";
            System.Windows.Forms.MessageBox.Show(pesan1, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            this.btnShow.Focus();
            return;
        }

        this.PrepareReport();

        string desain = "ProformaInvoice_v1";

        ExcelExporter.eem(System.Windows.Forms.Application.StartupPath + "/Desain/" + desain + AppSettings.FileExtension, this.reportDataSet);
    }

    /// <summary>
    /// Any general control change counts as an edit; MarkEdited ignores it unless the mode is qcm
    /// or qcp.
    /// </summary>
    private void Control_Changed(object sender, System.EventArgs e)
    {
        MarkEdited();
    }

    private void Control_ValueChanged(object sender, System.EventArgs e)
    {
        MarkEdited();
    }

    /// <summary>
    /// Form-level shortcuts, received first because KeyPreview is on outside the grid. Enter acts
    /// as Tab, F11 saves, F12 cancels, Ctrl+P registers and Ctrl+End closes. Each button shortcut
    /// runs only while its button is enabled.
    /// </summary>
    private void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            System.Windows.Forms.SendKeys.Send("{TAB}");
        }

        switch (e.KeyCode)
        {
            case System.Windows.Forms.Keys.F11:
                {
                    e.Handled = true;
                    if (this.btnProcess.Enabled == true)
                    {
                        this.BtnProcess_Click(null, null);
                    }

                    break;
                }
            case System.Windows.Forms.Keys.F12:
                {
                    e.Handled = true;
                    if (this.btnCancel.Enabled == true)
                    {
                        this.BtnCancel_Click(null, null);
                    }

                    break;
                }
            case System.Windows.Forms.Keys.P:
                {
                    if ((e.Control == true) && (this.btnRegister.Enabled == true))
                    {
                        this.BtnRegister_Click(null, null);
                    }

                    break;
                }
            case System.Windows.Forms.Keys.End:
                {
                    if ((e.Control == true))
                    {
                        this.BtnExit_Click(null, null);
                    }

                    break;
                }
            // Keys.Next is Page Down: pressed outside the grid it focuses the grid, and pressed
            // inside the grid it moves focus to btnDuplicate. Keys.Prior (Page Up) jumps to the
            // date field.
            case System.Windows.Forms.Keys.Next:
                {
                    if (this.gridControl.Focused == false)
                    {
                        this.gridControl.Focus();
                    }
                    else
                    {
                        this.btnDuplicate.Focus();
                    }
                    break;
                }
            case System.Windows.Forms.Keys.Prior:
                {
                    this.dateDocument.Focus();
                    break;
                }
        }
    }

    /// <summary>
    /// Inside the grid Delete runs the row cancel, and every other key goes to Form_KeyDown.
    /// </summary>
    private void Grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Delete)
        {
            this.BtnDuplicate_Click(null, null);
        }
        else
        {
            Form_KeyDown(sender, e);
        }
    }

    /// <summary>
    /// Turns KeyPreview off while the grid has focus, because Grid_KeyDown already forwards keys to
    /// Form_KeyDown; with preview on, those keys would be handled twice. Grid_Leave turns it back
    /// on.
    /// </summary>
    private void Grid_Enter(object sender, System.EventArgs e)
    {
        this.KeyPreview = false;
        ValueConverter.wlx(ValueConverter.tav);
    }

    /// <summary>
    /// Leaving the grid restores KeyPreview and recalculates totals if edits are pending.
    /// </summary>
    private void Grid_Leave(object sender, System.EventArgs e)
    {
        this.KeyPreview = true;

        if (this.rowsEdited)
        {
            this.RecalculateTotals();
            this.rowsEdited = false;
        }
    }

    /// <summary>
    /// Each focus handler passes a control-specific ValueConverter constant to wlx, and the
    /// handlers further down pass an empty string instead.
    /// </summary>
    private void TxtDate_Enter(object sender, System.EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbo);
    }

    private void TxtWarehouse_Enter(object sender, System.EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbp);
    }

    /// <summary>
    /// The adjuster lookup also reloads its list through configReader.kac each time it receives
    /// focus.
    /// </summary>
    private void LookupAdjuster_Enter(object sender, System.EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbq);
        configReader.kac(lookupAdjuster, string.Empty);
    }

    private void BtnDuplicate_Enter(object sender, System.EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void BtnEditRow_Enter(object sender, System.EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void Control_Enter(object sender, System.EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void BtnProcess_Enter(object sender, System.EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void BtnCancel_Enter(object sender, System.EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void BtnExit_Enter(object sender, System.EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    /// <summary>
    /// NoAction suppresses the grid's own error prompt for rows rejected in GridView_ValidateRow.
    /// </summary>
    private void GridView_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Automatic rows (Type Barang Tambahan Otomatis) paint every cell LightSteelBlue. A row whose
    /// Type cannot be read keeps the default colours.
    /// </summary>
    private void GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
    {
        int intSelectedIndex = e.RowHandle;

        string tipe = string.Empty;

        try
        {
            if (intSelectedIndex >= 0)
            {
                tipe = ((this.gridView.GetRowCellValue(intSelectedIndex, "Type")).ToString());
            }
        }
        catch (Exception)
        {
        }

        if (tipe.Equals("Barang Tambahan Otomatis"))
        {
            e.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
        }
    }

    /// <summary>
    /// In qcn or qco it asks first: Yes saves, Cancel aborts and No keeps the edits unsaved. Unless
    /// cancelled, it then clears the rows and reloads, so a No answer drops the grid edits without
    /// CancelTransaction.
    /// </summary>
    private void Refresh_Click(object sender, System.EventArgs e)
    {
        if (editMode == ValueConverter.EditMode.qcn || editMode == ValueConverter.EditMode.qco)
        {
            System.Windows.Forms.DialogResult hr = System.Windows.Forms.MessageBox.Show("Anda ingin menyimpan data penyesuaian stok ini?", AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (hr == System.Windows.Forms.DialogResult.Yes)
            {
                this.SaveAdjustment();
            }
            else if (hr == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
        }

        statementTable.Rows.Clear();
        this.ShowData(this.GetDocumentNumber());
    }

    /// <summary>
    /// Same prompt as Refresh_Click, but it only clears the grid rows without reloading. Cancel
    /// leaves the rows in place.
    /// </summary>
    private void ConfirmAndClear()
    {
        if (editMode == ValueConverter.EditMode.qcn || editMode == ValueConverter.EditMode.qco)
        {
            System.Windows.Forms.DialogResult hr = System.Windows.Forms.MessageBox.Show("Anda ingin menyimpan data penyesuaian stok ini?", AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (hr == System.Windows.Forms.DialogResult.Yes)
            {
                this.SaveAdjustment();
            }
            else if (hr == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
        }

        statementTable.Rows.Clear();
    }

    /// <summary>
    /// Clears the grid, with the save prompt, and then marks the filters changed, so the user must
    /// press Show before saving or exporting. Filter_Spin does the same for spin input.
    /// </summary>
    private void Filter_Changed(object sender, System.EventArgs e)
    {
        ConfirmAndClear();
        filterChanged = true;
    }

    private void Filter_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        ConfirmAndClear();
        filterChanged = true;
    }

    /// <summary>
    /// Yes saves and returns without loading again here, because SaveAdjustment reloads by itself
    /// on success. No discards through CancelTransaction, which already reloads, and the load below
    /// then runs once more.
    /// </summary>
    private void BtnShow_Click(object sender, System.EventArgs e)
    {
        if (editMode == ValueConverter.EditMode.qcn || editMode == ValueConverter.EditMode.qco)
        {
            System.Windows.Forms.DialogResult hr = System.Windows.Forms.MessageBox.Show("Anda ingin menyimpan data penyesuaian stok ini?", AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (hr == System.Windows.Forms.DialogResult.Yes)
            {
                this.SaveAdjustment();
                return;
            }
            else if (hr == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            else if (hr == System.Windows.Forms.DialogResult.No)
            {
                this.CancelTransaction(false);
            }
        }

        this.LoadData(this.GetDocumentNumber());
    }

    /// <summary>
    /// Handling the spin stops the wheel or arrow spin from changing the Nominal cell, so its value
    /// changes only by typing.
    /// </summary>
    private void RepositoryNominal_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }

    /// <summary>
    /// Each filter control only sets filterChanged, and nothing reloads until Show is pressed. The
    /// user, warehouse and date handlers below do the same.
    /// </summary>
    private void CboGroup_EditValueChanged(object sender, System.EventArgs e)
    {
        filterChanged = true;
    }

    private void CboUser_EditValueChanged(object sender, System.EventArgs e)
    {
        filterChanged = true;
    }

    private void CboWarehouse_EditValueChanged(object sender, System.EventArgs e)
    {
        filterChanged = true;
    }

    private void DateDocument_EditValueChanged(object sender, System.EventArgs e)
    {
        filterChanged = true;
    }

    /// <summary>
    /// Keeps the two check buttons mutually exclusive. Setting the other one raises its handler,
    /// which writes back the value this one already has, so the toggling stops after one round.
    /// Only chkShowAll is read, in BuildQuery.
    /// </summary>
    private void ChkShowAll_CheckedChanged(object sender, System.EventArgs e)
    {
        if (chkShowAll.Checked == true)
        {
            chkShowNonZero.Checked = false;
        }
        else
        {
            chkShowNonZero.Checked = true;
        }
    }

    private void ChkShowNonZero_CheckedChanged(object sender, System.EventArgs e)
    {
        if (chkShowNonZero.Checked == true)
        {
            chkShowAll.Checked = false;
        }
        else
        {
            chkShowAll.Checked = true;
        }
    }

    /// <summary>
    /// The grid's context menu is turned off.
    /// </summary>
    private void GridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void GridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        object item = e.CellValue;

        if (item == null)
        {
            return;
        }

        if (item == System.DBNull.Value)
        {
            return;
        }
    }

    #endregion User's methods

    #region Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup that creates the controls, the grid columns and the event wiring. Note that
    /// btnProcess is captioned H&amp;apus and runs SaveAdjustment, btnDuplicate is captioned
    /// &amp;Duplikasi and runs the row cancel, and btnEditRow is captioned Ha&amp;pus (Del) and
    /// opens the detail dialogs. chkShowAll starts checked, KeyPreview starts on, and the clock
    /// timer ticks every second.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LedgerEntryForm2));
        this.btnEditRow = new DevExpress.XtraEditors.SimpleButton();
        this.txtUnit = new DevExpress.XtraEditors.TextEdit();
        this.btnDuplicate = new DevExpress.XtraEditors.SimpleButton();
        this.txtUser = new DevExpress.XtraEditors.TextEdit();
        this.txtMachine = new DevExpress.XtraEditors.TextEdit();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAccountType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRkId = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colKey = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAccountId = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryTextEditCode = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRek = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAks = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMagicType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDebitBefore = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCreditBefore = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDebitAfter = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCreditAfter = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNominal = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryTextEditNominal = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colDifference = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInitialDifference = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitNominal = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTotalNominal = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRegisterDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.panelButtons = new DevExpress.XtraEditors.PanelControl();
        this.btnPrintBalance = new DevExpress.XtraEditors.SimpleButton();
        this.btnRegister = new DevExpress.XtraEditors.SimpleButton();
        this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        this.panelExit = new System.Windows.Forms.Panel();
        this.btnExit = new DevExpress.XtraEditors.SimpleButton();
        this.btnProcess = new DevExpress.XtraEditors.SimpleButton();
        this.gridViewQuantity = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.timerClock = new System.Windows.Forms.Timer(this.components);
        this.panelBottom = new System.Windows.Forms.Panel();
        this.panelBottomRight = new System.Windows.Forms.Panel();
        this.panelTop = new System.Windows.Forms.Panel();
        this.lblInfo = new DevExpress.XtraEditors.LabelControl();
        this.chkShowNonZero = new DevExpress.XtraEditors.CheckButton();
        this.chkShowAll = new DevExpress.XtraEditors.CheckButton();
        this.lblAutomatic = new DevExpress.XtraEditors.LabelControl();
        this.cboAutomatic = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dateDocument = new DevExpress.XtraEditors.DateEdit();
        this.btnShow = new DevExpress.XtraEditors.SimpleButton();
        this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
        this.cboWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblUserNaming = new DevExpress.XtraEditors.LabelControl();
        this.cboUser = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblGroup = new DevExpress.XtraEditors.LabelControl();
        this.cboGroup = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblDocumentDate = new DevExpress.XtraEditors.LabelControl();
        this.lblAdjustedBy = new DevExpress.XtraEditors.LabelControl();
        this.lookupAdjuster = new DevExpress.XtraEditors.LookUpEdit();
        this.panelTopRight = new System.Windows.Forms.Panel();
        this.lblUserIp = new DevExpress.XtraEditors.LabelControl();
        this.lblMachine = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.txtUnit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMachine.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryTextEditCode)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryTextEditNominal)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryComboBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).BeginInit();
        this.panelButtons.SuspendLayout();
        this.panelExit.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewQuantity)).BeginInit();
        this.panelBottom.SuspendLayout();
        this.panelTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cboAutomatic.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateDocument.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateDocument.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboUser.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupAdjuster.Properties)).BeginInit();
        this.panelTopRight.SuspendLayout();
        this.SuspendLayout();
        // 
        // btn_hapus
        // 
        this.btnEditRow.Location = new System.Drawing.Point(90, 6);
        this.btnEditRow.Name = "btn_hapus";
        this.btnEditRow.Size = new System.Drawing.Size(81, 23);
        this.btnEditRow.TabIndex = 1;
        this.btnEditRow.TabStop = false;
        this.btnEditRow.Text = "Ha&pus (Del)";
        this.btnEditRow.Click += new System.EventHandler(this.BtnEditRow_Click);
        this.btnEditRow.Enter += new System.EventHandler(this.BtnEditRow_Enter);
        // 
        // txt_sat
        // 
        this.txtUnit.Location = new System.Drawing.Point(604, 47);
        this.txtUnit.Name = "txt_sat";
        this.txtUnit.Size = new System.Drawing.Size(30, 20);
        this.txtUnit.TabIndex = 11;
        this.txtUnit.Visible = false;
        // 
        // btn_duplikasi
        // 
        this.btnDuplicate.Location = new System.Drawing.Point(5, 6);
        this.btnDuplicate.Name = "btn_duplikasi";
        this.btnDuplicate.Size = new System.Drawing.Size(81, 23);
        this.btnDuplicate.TabIndex = 0;
        this.btnDuplicate.TabStop = false;
        this.btnDuplicate.Text = "&Duplikasi";
        this.btnDuplicate.Click += new System.EventHandler(this.BtnDuplicate_Click);
        this.btnDuplicate.Enter += new System.EventHandler(this.BtnDuplicate_Enter);
        // 
        // txtPemakai
        // 
        this.txtUser.Enabled = false;
        this.txtUser.Location = new System.Drawing.Point(62, 32);
        this.txtUser.Name = "txtPemakai";
        this.txtUser.Size = new System.Drawing.Size(63, 20);
        this.txtUser.TabIndex = 1;
        // 
        // txtMesin
        // 
        this.txtMachine.Enabled = false;
        this.txtMachine.Location = new System.Drawing.Point(62, 9);
        this.txtMachine.Name = "txtMesin";
        this.txtMachine.Size = new System.Drawing.Size(63, 20);
        this.txtMachine.TabIndex = 0;
        // 
        // grd_tampil
        // 
        this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl.Location = new System.Drawing.Point(0, 104);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = "grd_tampil";
        this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryTextEditCode,
            this.repositoryComboBox,
            this.repositoryTextEditNominal});
        this.gridControl.Size = new System.Drawing.Size(862, 246);
        this.gridControl.TabIndex = 1;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
        this.gridControl.Enter += new System.EventHandler(this.Grid_Enter);
        this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyDown);
        this.gridControl.Leave += new System.EventHandler(this.Grid_Leave);
        // 
        // grdviw_tampil
        // 
        this.gridView.AppearancePrint.GroupRow.BackColor = System.Drawing.Color.White;
        this.gridView.AppearancePrint.GroupRow.Options.UseBackColor = true;
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumber,
            this.colType,
            this.colAccountType,
            this.colRkId,
            this.colKey,
            this.colAccountId,
            this.colAccountName,
            this.colRek,
            this.colAks,
            this.colId,
            this.colMagicType,
            this.colDebitBefore,
            this.colCreditBefore,
            this.colDebitAfter,
            this.colCreditAfter,
            this.colNominal,
            this.colDifference,
            this.colInitialDifference,
            this.colUnitNominal,
            this.colTotalNominal,
            this.colRegisterDate});
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = "grdviw_tampil";
        this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
        this.gridView.OptionsNavigation.UseTabKey = false;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
        this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridView_CustomRowCellEdit);
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
        this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.GridView_SelectionChanged);
        this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView_CellValueChanged);
        this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.GridView_InvalidRowException);
        this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.GridView_ValidateRow);
        // 
        // no
        // 
        this.colNumber.Caption = "No";
        this.colNumber.FieldName = "Dokumen No";
        this.colNumber.Name = "no";
        this.colNumber.Width = 57;
        // 
        // jen
        // 
        this.colType.Caption = "Jen.";
        this.colType.FieldName = "Type";
        this.colType.Name = "jen";
        this.colType.Width = 26;
        // 
        // tip
        // 
        this.colAccountType.Caption = "Tipe Akun";
        this.colAccountType.FieldName = "Tipe Akun";
        this.colAccountType.Name = "tip";
        this.colAccountType.Width = 74;
        // 
        // Rk_Id
        // 
        this.colRkId.Caption = "Rk_Id";
        this.colRkId.FieldName = "Rk_Id";
        this.colRkId.Name = "Rk_Id";
        // 
        // nmt
        // 
        this.colKey.Caption = "Hasil";
        this.colKey.FieldName = "Acc_Id";
        this.colKey.Name = "nmt";
        this.colKey.OptionsColumn.AllowEdit = false;
        this.colKey.OptionsColumn.AllowFocus = false;
        this.colKey.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colKey.OptionsColumn.ReadOnly = true;
        this.colKey.OptionsFilter.AllowAutoFilter = false;
        this.colKey.OptionsFilter.AllowFilter = false;
        this.colKey.Visible = true;
        this.colKey.VisibleIndex = 0;
        this.colKey.Width = 28;
        // 
        // rkm
        // 
        this.colAccountId.AppearanceHeader.Options.UseTextOptions = true;
        this.colAccountId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAccountId.Caption = "AKTIF";
        this.colAccountId.ColumnEdit = this.repositoryTextEditCode;
        this.colAccountId.FieldName = "Akun Id";
        this.colAccountId.Name = "rkm";
        this.colAccountId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAccountId.OptionsColumn.ReadOnly = true;
        this.colAccountId.OptionsFilter.AllowAutoFilter = false;
        this.colAccountId.OptionsFilter.AllowFilter = false;
        this.colAccountId.Visible = true;
        this.colAccountId.VisibleIndex = 1;
        this.colAccountId.Width = 92;
        // 
        // repositoryItemTextEdit1
        // 
        this.repositoryTextEditCode.AutoHeight = false;
        this.repositoryTextEditCode.Name = "repositoryItemTextEdit1";
        // 
        // nam
        // 
        this.colAccountName.AppearanceHeader.Options.UseTextOptions = true;
        this.colAccountName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAccountName.Caption = "Nama Akun";
        this.colAccountName.FieldName = "Akun Nama";
        this.colAccountName.Name = "nam";
        this.colAccountName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAccountName.OptionsColumn.ReadOnly = true;
        this.colAccountName.OptionsFilter.AllowAutoFilter = false;
        this.colAccountName.OptionsFilter.AllowFilter = false;
        this.colAccountName.Visible = true;
        this.colAccountName.VisibleIndex = 2;
        this.colAccountName.Width = 144;
        // 
        // nmr
        // 
        this.colRek.AppearanceHeader.Options.UseTextOptions = true;
        this.colRek.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colRek.Caption = "Rek";
        this.colRek.FieldName = "Rek";
        this.colRek.Name = "nmr";
        this.colRek.OptionsColumn.AllowEdit = false;
        this.colRek.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colRek.OptionsColumn.ReadOnly = true;
        this.colRek.OptionsFilter.AllowAutoFilter = false;
        this.colRek.OptionsFilter.AllowFilter = false;
        this.colRek.Visible = true;
        this.colRek.VisibleIndex = 3;
        this.colRek.Width = 49;
        // 
        // dom
        // 
        this.colAks.AppearanceHeader.Options.UseTextOptions = true;
        this.colAks.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAks.Caption = "Aks";
        this.colAks.FieldName = "Aks";
        this.colAks.Name = "dom";
        this.colAks.OptionsColumn.AllowEdit = false;
        this.colAks.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAks.OptionsColumn.ReadOnly = true;
        this.colAks.OptionsFilter.AllowAutoFilter = false;
        this.colAks.OptionsFilter.AllowFilter = false;
        this.colAks.Width = 46;
        // 
        // kod
        // 
        this.colId.AppearanceHeader.Options.UseTextOptions = true;
        this.colId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colId.Caption = "ID";
        this.colId.FieldName = "Id";
        this.colId.Name = "kod";
        this.colId.OptionsColumn.AllowEdit = false;
        this.colId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colId.OptionsColumn.ReadOnly = true;
        this.colId.OptionsFilter.AllowAutoFilter = false;
        this.colId.OptionsFilter.AllowFilter = false;
        this.colId.Visible = true;
        this.colId.VisibleIndex = 4;
        this.colId.Width = 50;
        // 
        // aks
        // 
        this.colMagicType.AppearanceCell.ForeColor = System.Drawing.Color.Black;
        this.colMagicType.AppearanceCell.Options.UseForeColor = true;
        this.colMagicType.AppearanceHeader.Options.UseTextOptions = true;
        this.colMagicType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colMagicType.Caption = "Keterangan";
        this.colMagicType.FieldName = "Tipe_Magic";
        this.colMagicType.Name = "aks";
        this.colMagicType.OptionsColumn.AllowEdit = false;
        this.colMagicType.OptionsColumn.AllowFocus = false;
        this.colMagicType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colMagicType.OptionsColumn.ReadOnly = true;
        this.colMagicType.OptionsFilter.AllowAutoFilter = false;
        this.colMagicType.OptionsFilter.AllowFilter = false;
        this.colMagicType.Visible = true;
        this.colMagicType.VisibleIndex = 5;
        this.colMagicType.Width = 60;
        // 
        // balSebelum
        // 
        this.colDebitBefore.AppearanceCell.BackColor = System.Drawing.Color.Pink;
        this.colDebitBefore.AppearanceCell.ForeColor = System.Drawing.Color.Black;
        this.colDebitBefore.AppearanceCell.Options.UseBackColor = true;
        this.colDebitBefore.AppearanceCell.Options.UseForeColor = true;
        this.colDebitBefore.AppearanceHeader.Options.UseTextOptions = true;
        this.colDebitBefore.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDebitBefore.Caption = "Debit Sebelum";
        this.colDebitBefore.FieldName = "Debit_Sebelum";
        this.colDebitBefore.Name = "balSebelum";
        this.colDebitBefore.OptionsColumn.AllowEdit = false;
        this.colDebitBefore.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDebitBefore.OptionsFilter.AllowAutoFilter = false;
        this.colDebitBefore.OptionsFilter.AllowFilter = false;
        this.colDebitBefore.Visible = true;
        this.colDebitBefore.VisibleIndex = 6;
        this.colDebitBefore.Width = 60;
        // 
        // gridColumn2
        // 
        this.colCreditBefore.AppearanceCell.BackColor = System.Drawing.Color.LavenderBlush;
        this.colCreditBefore.AppearanceCell.ForeColor = System.Drawing.Color.Black;
        this.colCreditBefore.AppearanceCell.Options.UseBackColor = true;
        this.colCreditBefore.AppearanceCell.Options.UseForeColor = true;
        this.colCreditBefore.AppearanceHeader.Options.UseTextOptions = true;
        this.colCreditBefore.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCreditBefore.Caption = "Kredit Sebelum";
        this.colCreditBefore.FieldName = "Kredit_Sebelum";
        this.colCreditBefore.Name = "gridColumn2";
        this.colCreditBefore.OptionsColumn.AllowEdit = false;
        this.colCreditBefore.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCreditBefore.OptionsFilter.AllowAutoFilter = false;
        this.colCreditBefore.OptionsFilter.AllowFilter = false;
        this.colCreditBefore.Visible = true;
        this.colCreditBefore.VisibleIndex = 7;
        this.colCreditBefore.Width = 60;
        // 
        // balSesudah
        // 
        this.colDebitAfter.AppearanceCell.BackColor = System.Drawing.Color.Pink;
        this.colDebitAfter.AppearanceCell.ForeColor = System.Drawing.Color.Black;
        this.colDebitAfter.AppearanceCell.Options.UseBackColor = true;
        this.colDebitAfter.AppearanceCell.Options.UseForeColor = true;
        this.colDebitAfter.AppearanceHeader.Options.UseTextOptions = true;
        this.colDebitAfter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDebitAfter.Caption = "Debit Sesudah";
        this.colDebitAfter.FieldName = "Debit_Sesudah";
        this.colDebitAfter.Name = "balSesudah";
        this.colDebitAfter.OptionsColumn.AllowEdit = false;
        this.colDebitAfter.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDebitAfter.OptionsFilter.AllowAutoFilter = false;
        this.colDebitAfter.OptionsFilter.AllowFilter = false;
        this.colDebitAfter.Visible = true;
        this.colDebitAfter.VisibleIndex = 8;
        this.colDebitAfter.Width = 60;
        // 
        // gridColumn3
        // 
        this.colCreditAfter.AppearanceCell.BackColor = System.Drawing.Color.LavenderBlush;
        this.colCreditAfter.AppearanceCell.ForeColor = System.Drawing.Color.Black;
        this.colCreditAfter.AppearanceCell.Options.UseBackColor = true;
        this.colCreditAfter.AppearanceCell.Options.UseForeColor = true;
        this.colCreditAfter.AppearanceHeader.Options.UseTextOptions = true;
        this.colCreditAfter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCreditAfter.Caption = "Kredit Sesudah";
        this.colCreditAfter.FieldName = "Kredit_Sesudah";
        this.colCreditAfter.Name = "gridColumn3";
        this.colCreditAfter.OptionsColumn.AllowEdit = false;
        this.colCreditAfter.OptionsColumn.AllowFocus = false;
        this.colCreditAfter.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCreditAfter.OptionsColumn.ReadOnly = true;
        this.colCreditAfter.OptionsFilter.AllowAutoFilter = false;
        this.colCreditAfter.OptionsFilter.AllowFilter = false;
        this.colCreditAfter.Visible = true;
        this.colCreditAfter.VisibleIndex = 9;
        this.colCreditAfter.Width = 60;
        // 
        // nolll
        // 
        this.colNominal.AppearanceCell.BackColor = System.Drawing.Color.LemonChiffon;
        this.colNominal.AppearanceCell.ForeColor = System.Drawing.Color.Black;
        this.colNominal.AppearanceCell.Options.UseBackColor = true;
        this.colNominal.AppearanceHeader.Options.UseTextOptions = true;
        this.colNominal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colNominal.Caption = "Nominal";
        this.colNominal.ColumnEdit = this.repositoryTextEditNominal;
        this.colNominal.FieldName = "Nominal";
        this.colNominal.Name = "nolll";
        this.colNominal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colNominal.OptionsFilter.AllowAutoFilter = false;
        this.colNominal.OptionsFilter.AllowFilter = false;
        this.colNominal.Visible = true;
        this.colNominal.VisibleIndex = 10;
        this.colNominal.Width = 60;
        // 
        // repositoryItemTextEdit2
        // 
        this.repositoryTextEditNominal.AutoHeight = false;
        this.repositoryTextEditNominal.Name = "repositoryItemTextEdit2";
        this.repositoryTextEditNominal.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.RepositoryNominal_Spin);
        // 
        // hasilnol
        // 
        this.colDifference.AppearanceCell.BackColor = System.Drawing.Color.PowderBlue;
        this.colDifference.AppearanceCell.Options.UseBackColor = true;
        this.colDifference.AppearanceHeader.Options.UseTextOptions = true;
        this.colDifference.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDifference.Caption = "Hasil (Debit/Kredit)";
        this.colDifference.FieldName = "Bm";
        this.colDifference.Name = "hasilnol";
        this.colDifference.OptionsColumn.AllowEdit = false;
        this.colDifference.OptionsColumn.AllowFocus = false;
        this.colDifference.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDifference.OptionsColumn.ReadOnly = true;
        this.colDifference.OptionsFilter.AllowAutoFilter = false;
        this.colDifference.OptionsFilter.AllowFilter = false;
        this.colDifference.Visible = true;
        this.colDifference.VisibleIndex = 11;
        this.colDifference.Width = 61;
        // 
        // sppnol
        // 
        this.colInitialDifference.Caption = "Bm";
        this.colInitialDifference.FieldName = "Bm_Awal";
        this.colInitialDifference.Name = "sppnol";
        // 
        // balancenol
        // 
        this.colUnitNominal.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnitNominal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colUnitNominal.Caption = "Debit/Kredit";
        this.colUnitNominal.FieldName = "Nominal_Sat";
        this.colUnitNominal.Name = "balancenol";
        this.colUnitNominal.OptionsColumn.AllowEdit = false;
        this.colUnitNominal.OptionsColumn.AllowFocus = false;
        this.colUnitNominal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colUnitNominal.OptionsColumn.ReadOnly = true;
        this.colUnitNominal.OptionsFilter.AllowAutoFilter = false;
        this.colUnitNominal.OptionsFilter.AllowFilter = false;
        // 
        // totnol
        // 
        this.colTotalNominal.AppearanceHeader.Options.UseTextOptions = true;
        this.colTotalNominal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colTotalNominal.Caption = "Nominal";
        this.colTotalNominal.FieldName = "Total_Nominal";
        this.colTotalNominal.Name = "totnol";
        this.colTotalNominal.OptionsColumn.AllowEdit = false;
        this.colTotalNominal.OptionsColumn.AllowFocus = false;
        this.colTotalNominal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colTotalNominal.OptionsColumn.ReadOnly = true;
        this.colTotalNominal.OptionsFilter.AllowAutoFilter = false;
        this.colTotalNominal.OptionsFilter.AllowFilter = false;
        // 
        // tgl_register
        // 
        this.colRegisterDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colRegisterDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colRegisterDate.Caption = "Tanggal Register";
        this.colRegisterDate.FieldName = "Tanggal_Register";
        this.colRegisterDate.Name = "tgl_register";
        this.colRegisterDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colRegisterDate.OptionsFilter.AllowAutoFilter = false;
        this.colRegisterDate.OptionsFilter.AllowFilter = false;
        this.colRegisterDate.Width = 57;
        // 
        // repositoryItemButtonEdit1
        // 
        this.repositoryComboBox.AutoHeight = false;
        this.repositoryComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryComboBox.Name = "repositoryItemButtonEdit1";
        this.repositoryComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // panel2
        // 
        this.panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelButtons.Controls.Add(this.btnPrintBalance);
        this.panelButtons.Controls.Add(this.btnRegister);
        this.panelButtons.Controls.Add(this.btnCancel);
        this.panelButtons.Controls.Add(this.panelExit);
        this.panelButtons.Controls.Add(this.btnProcess);
        this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelButtons.Location = new System.Drawing.Point(0, 33);
        this.panelButtons.Name = "panel2";
        this.panelButtons.Size = new System.Drawing.Size(862, 36);
        this.panelButtons.TabIndex = 3;
        // 
        // btnCetakBSt
        // 
        this.btnPrintBalance.Image = ImageResources.GetImage129();
        this.btnPrintBalance.Location = new System.Drawing.Point(279, 6);
        this.btnPrintBalance.Name = "btnCetakBSt";
        this.btnPrintBalance.Size = new System.Drawing.Size(84, 24);
        this.btnPrintBalance.TabIndex = 74;
        this.btnPrintBalance.Text = "C&etak BS";
        this.btnPrintBalance.Click += new System.EventHandler(this.BtnPrintBalance_Click);
        // 
        // qssave
        // 
        this.btnRegister.Image = ImageResources.GetImage120();
        this.btnRegister.Location = new System.Drawing.Point(189, 6);
        this.btnRegister.Name = "qssave";
        this.btnRegister.Size = new System.Drawing.Size(84, 24);
        this.btnRegister.TabIndex = 2;
        this.btnRegister.Text = "&Registrasi";
        this.btnRegister.Click += new System.EventHandler(this.BtnRegister_Click);
        // 
        // qsback
        // 
        this.btnCancel.Image = ImageResources.GetImage008();
        this.btnCancel.Location = new System.Drawing.Point(99, 6);
        this.btnCancel.Name = "qsback";
        this.btnCancel.Size = new System.Drawing.Size(84, 24);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "&Batal (F12)";
        this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
        this.btnCancel.Enter += new System.EventHandler(this.BtnCancel_Enter);
        // 
        // panel3
        // 
        this.panelExit.Controls.Add(this.btnExit);
        this.panelExit.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelExit.Location = new System.Drawing.Point(760, 0);
        this.panelExit.Name = "panel3";
        this.panelExit.Size = new System.Drawing.Size(102, 36);
        this.panelExit.TabIndex = 3;
        // 
        // qsexit
        // 
        this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("qsexit.Image")));
        this.btnExit.Location = new System.Drawing.Point(12, 6);
        this.btnExit.Name = "qsexit";
        this.btnExit.Size = new System.Drawing.Size(84, 24);
        this.btnExit.TabIndex = 0;
        this.btnExit.Text = "Ke&luar";
        this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
        this.btnExit.Enter += new System.EventHandler(this.BtnExit_Enter);
        // 
        // qidelete
        // 
        this.btnProcess.Image = ImageResources.GetImage137();
        this.btnProcess.Location = new System.Drawing.Point(9, 6);
        this.btnProcess.Name = "qidelete";
        this.btnProcess.Size = new System.Drawing.Size(84, 24);
        this.btnProcess.TabIndex = 0;
        this.btnProcess.Text = "H&apus";
        this.btnProcess.Click += new System.EventHandler(this.BtnProcess_Click);
        this.btnProcess.Enter += new System.EventHandler(this.BtnProcess_Enter);
        // 
        // grdviw_banyak
        // 
        this.gridViewQuantity.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridViewQuantity.Name = "grdviw_banyak";
        this.gridViewQuantity.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridViewQuantity.OptionsView.ShowGroupPanel = false;
        // 
        // timer1
        // 
        this.timerClock.Enabled = true;
        this.timerClock.Interval = 1000;
        this.timerClock.Tick += new System.EventHandler(this.TimerClock_Tick);
        // 
        // panelKanan1
        // 
        this.panelBottom.Controls.Add(this.panelBottomRight);
        this.panelBottom.Controls.Add(this.panelButtons);
        this.panelBottom.Controls.Add(this.btnEditRow);
        this.panelBottom.Controls.Add(this.btnDuplicate);
        this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelBottom.Location = new System.Drawing.Point(0, 350);
        this.panelBottom.Name = "panelKanan1";
        this.panelBottom.Size = new System.Drawing.Size(862, 69);
        this.panelBottom.TabIndex = 2;
        // 
        // panelKanan2
        // 
        this.panelBottomRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelBottomRight.Location = new System.Drawing.Point(364, 0);
        this.panelBottomRight.Name = "panelKanan2";
        this.panelBottomRight.Size = new System.Drawing.Size(498, 33);
        this.panelBottomRight.TabIndex = 2;
        // 
        // panel1
        // 
        this.panelTop.Controls.Add(this.lblInfo);
        this.panelTop.Controls.Add(this.chkShowNonZero);
        this.panelTop.Controls.Add(this.chkShowAll);
        this.panelTop.Controls.Add(this.lblAutomatic);
        this.panelTop.Controls.Add(this.cboAutomatic);
        this.panelTop.Controls.Add(this.dateDocument);
        this.panelTop.Controls.Add(this.btnShow);
        this.panelTop.Controls.Add(this.lblWarehouse);
        this.panelTop.Controls.Add(this.cboWarehouse);
        this.panelTop.Controls.Add(this.lblUserNaming);
        this.panelTop.Controls.Add(this.cboUser);
        this.panelTop.Controls.Add(this.lblGroup);
        this.panelTop.Controls.Add(this.cboGroup);
        this.panelTop.Controls.Add(this.lblDocumentDate);
        this.panelTop.Controls.Add(this.lblAdjustedBy);
        this.panelTop.Controls.Add(this.lookupAdjuster);
        this.panelTop.Controls.Add(this.txtUnit);
        this.panelTop.Controls.Add(this.panelTopRight);
        this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelTop.Location = new System.Drawing.Point(0, 0);
        this.panelTop.Name = "panel1";
        this.panelTop.Size = new System.Drawing.Size(862, 104);
        this.panelTop.TabIndex = 0;
        // 
        // lblKeterangan
        // 
        this.lblInfo.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblInfo.Location = new System.Drawing.Point(221, 12);
        this.lblInfo.Name = "lblKeterangan";
        this.lblInfo.Size = new System.Drawing.Size(413, 13);
        this.lblInfo.TabIndex = 91;
        this.lblInfo.Text = "-";
        // 
        // radTampilUlang_0
        // 
        this.chkShowNonZero.Image = ImageResources.GetImage150();
        this.chkShowNonZero.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.chkShowNonZero.Location = new System.Drawing.Point(453, 75);
        this.chkShowNonZero.Name = "radTampilUlang_0";
        this.chkShowNonZero.Size = new System.Drawing.Size(27, 25);
        this.chkShowNonZero.TabIndex = 90;
        this.chkShowNonZero.CheckedChanged += new System.EventHandler(this.ChkShowNonZero_CheckedChanged);
        // 
        // radTampilUlang_1
        // 
        this.chkShowAll.Checked = true;
        this.chkShowAll.Image = ImageResources.GetImage149();
        this.chkShowAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.chkShowAll.Location = new System.Drawing.Point(426, 75);
        this.chkShowAll.Name = "radTampilUlang_1";
        this.chkShowAll.Size = new System.Drawing.Size(27, 25);
        this.chkShowAll.TabIndex = 89;
        this.chkShowAll.CheckedChanged += new System.EventHandler(this.ChkShowAll_CheckedChanged);
        // 
        // labelControl7
        // 
        this.lblAutomatic.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblAutomatic.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblAutomatic.Location = new System.Drawing.Point(248, 81);
        this.lblAutomatic.Name = "labelControl7";
        this.lblAutomatic.Size = new System.Drawing.Size(43, 13);
        this.lblAutomatic.TabIndex = 87;
        this.lblAutomatic.Text = "Otomatis ";
        // 
        // dbl_penyesuaian
        // 
        this.cboAutomatic.Location = new System.Drawing.Point(297, 78);
        this.cboAutomatic.Name = "dbl_penyesuaian";
        this.cboAutomatic.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboAutomatic.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboAutomatic.Size = new System.Drawing.Size(123, 20);
        this.cboAutomatic.TabIndex = 88;
        // 
        // txt_tanggal
        // 
        this.dateDocument.EditValue = null;
        this.dateDocument.Location = new System.Drawing.Point(81, 9);
        this.dateDocument.Name = "txt_tanggal";
        this.dateDocument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateDocument.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateDocument.Size = new System.Drawing.Size(130, 20);
        this.dateDocument.TabIndex = 86;
        this.dateDocument.EditValueChanged += new System.EventHandler(this.DateDocument_EditValueChanged);
        // 
        // btn_lihat
        // 
        this.btnShow.Image = ImageResources.GetImage143();
        this.btnShow.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
        this.btnShow.Location = new System.Drawing.Point(486, 76);
        this.btnShow.Name = "btn_lihat";
        this.btnShow.Size = new System.Drawing.Size(95, 24);
        this.btnShow.TabIndex = 8;
        this.btnShow.Text = "Tampil Ulang";
        this.btnShow.Click += new System.EventHandler(this.BtnShow_Click);
        // 
        // labelControl6
        // 
        this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblWarehouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblWarehouse.Location = new System.Drawing.Point(5, 81);
        this.lblWarehouse.Name = "labelControl6";
        this.lblWarehouse.Size = new System.Drawing.Size(70, 13);
        this.lblWarehouse.TabIndex = 85;
        this.lblWarehouse.Text = "Gud / Kan / Ou";
        // 
        // cbo_gudang
        // 
        this.cboWarehouse.Location = new System.Drawing.Point(82, 78);
        this.cboWarehouse.Name = "cbo_gudang";
        this.cboWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboWarehouse.Size = new System.Drawing.Size(129, 20);
        this.cboWarehouse.TabIndex = 7;
        this.cboWarehouse.EditValueChanged += new System.EventHandler(this.CboWarehouse_EditValueChanged);
        // 
        // labelControl5
        // 
        this.lblUserNaming.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblUserNaming.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblUserNaming.Location = new System.Drawing.Point(5, 58);
        this.lblUserNaming.Name = "labelControl5";
        this.lblUserNaming.Size = new System.Drawing.Size(70, 13);
        this.lblUserNaming.TabIndex = 5;
        this.lblUserNaming.Text = "User Penamaan";
        // 
        // cbo_pemakai
        // 
        this.cboUser.Location = new System.Drawing.Point(82, 55);
        this.cboUser.Name = "cbo_pemakai";
        this.cboUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboUser.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboUser.Size = new System.Drawing.Size(129, 20);
        this.cboUser.TabIndex = 6;
        this.cboUser.EditValueChanged += new System.EventHandler(this.CboUser_EditValueChanged);
        // 
        // labelControl3
        // 
        this.lblGroup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblGroup.Location = new System.Drawing.Point(5, 35);
        this.lblGroup.Name = "labelControl3";
        this.lblGroup.Size = new System.Drawing.Size(70, 13);
        this.lblGroup.TabIndex = 3;
        this.lblGroup.Text = "Gol. Kan.Mainst";
        // 
        // cbo_inventaris
        // 
        this.cboGroup.Location = new System.Drawing.Point(82, 32);
        this.cboGroup.Name = "cbo_inventaris";
        this.cboGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboGroup.Size = new System.Drawing.Size(129, 20);
        this.cboGroup.TabIndex = 4;
        this.cboGroup.EditValueChanged += new System.EventHandler(this.CboGroup_EditValueChanged);
        // 
        // labelControl1
        // 
        this.lblDocumentDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDocumentDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDocumentDate.Location = new System.Drawing.Point(5, 13);
        this.lblDocumentDate.Name = "labelControl1";
        this.lblDocumentDate.Size = new System.Drawing.Size(70, 13);
        this.lblDocumentDate.TabIndex = 0;
        this.lblDocumentDate.Text = "Tanggal Dokumen";
        // 
        // labelControl4
        // 
        this.lblAdjustedBy.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblAdjustedBy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblAdjustedBy.Location = new System.Drawing.Point(221, 35);
        this.lblAdjustedBy.Name = "labelControl4";
        this.lblAdjustedBy.Size = new System.Drawing.Size(71, 13);
        this.lblAdjustedBy.TabIndex = 9;
        this.lblAdjustedBy.Text = "Penyesuaian Oleh";
        // 
        // svrStry
        // 
        this.lookupAdjuster.Location = new System.Drawing.Point(297, 32);
        this.lookupAdjuster.Name = "svrStry";
        this.lookupAdjuster.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupAdjuster.Properties.NullText = "";
        this.lookupAdjuster.Size = new System.Drawing.Size(130, 20);
        this.lookupAdjuster.TabIndex = 10;
        this.lookupAdjuster.Enter += new System.EventHandler(this.LookupAdjuster_Enter);
        // 
        // panelKanan
        // 
        this.panelTopRight.Controls.Add(this.lblUserIp);
        this.panelTopRight.Controls.Add(this.lblMachine);
        this.panelTopRight.Controls.Add(this.txtMachine);
        this.panelTopRight.Controls.Add(this.txtUser);
        this.panelTopRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelTopRight.Location = new System.Drawing.Point(727, 0);
        this.panelTopRight.Name = "panelKanan";
        this.panelTopRight.Size = new System.Drawing.Size(135, 104);
        this.panelTopRight.TabIndex = 12;
        // 
        // labelControl10
        // 
        this.lblUserIp.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblUserIp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblUserIp.Location = new System.Drawing.Point(5, 35);
        this.lblUserIp.Name = "labelControl10";
        this.lblUserIp.Size = new System.Drawing.Size(51, 13);
        this.lblUserIp.TabIndex = 61;
        this.lblUserIp.Text = "IP Pemakai";
        // 
        // labelControl2
        // 
        this.lblMachine.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblMachine.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblMachine.Location = new System.Drawing.Point(5, 12);
        this.lblMachine.Name = "labelControl2";
        this.lblMachine.Size = new System.Drawing.Size(51, 13);
        this.lblMachine.TabIndex = 60;
        this.lblMachine.Text = "Tanggal Dokumen";
        // 
        // Penyesuaian_Stok2B
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(862, 419);
        this.Controls.Add(this.gridControl);
        this.Controls.Add(this.panelTop);
        this.Controls.Add(this.panelBottom);
        this.KeyPreview = true;
        this.Name = "Penyesuaian_Stok2B";
        this.Text = "Proforma Invoice";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
        this.Load += new System.EventHandler(this.Form_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.txtUnit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtMachine.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryTextEditCode)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryTextEditNominal)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryComboBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).EndInit();
        this.panelButtons.ResumeLayout(false);
        this.panelExit.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridViewQuantity)).EndInit();
        this.panelBottom.ResumeLayout(false);
        this.panelTop.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cboAutomatic.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateDocument.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateDocument.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboUser.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupAdjuster.Properties)).EndInit();
        this.panelTopRight.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion Windows Form Designer generated code
}
