/*
 * Provides a DevExpress dialog that inserts or edits one row of ms_Warehouse. The parameterless
 * constructor opens it in insert mode, and the string constructor opens it in edit mode keyed by
 * the given code. On Load, btnAdd_Click resets the editors; in edit mode it then calls
 * DisplayHeader to fill them from the stored row. Save calls ChkValidation, which checks the
 * required fields and builds the insert or update through the shared DataAccess in dbc. After a
 * successful insert, the open menu form is reloaded and the permission rows in WITPVIN and WITPID
 * are rebuilt for the new code.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class RecordEditForm2 : XtraForm
{
    #region Class-Level Declarations

    /// <summary>
    /// Shared command builder used by every query and command in the form; DisplayHeader replaces
    /// it with a fresh instance before reading.
    /// </summary>
    private DataAccess dbc;
    private AllocationEngine kit;

    /// <summary>
    /// Set only by the constructors. It decides which branch ChkValidation takes and whether Load
    /// reads an existing row.
    /// </summary>
    private ValueConverter.EditMode fe;

    private IContainer components;
    private TextEdit txtWHCode;
    private TextEdit txtWHName;
    private LabelControl label1;
    private LabelControl label2;
    private LabelControl label4;
    private ComboBoxEdit cmbType;
    private TextEdit txtBranch;
    private LabelControl label8;
    private TextEdit txtLoc;
    private LabelControl label9;
    private TextEdit txtADR;
    private LabelControl label10;
    private SimpleButton btnClear;
    private SimpleButton simpleButton1;
    private LabelControl labelControl1;
    private LabelControl label7;
    private ComboBoxEdit CmbCategory;
    /// <summary>
    /// Code the row is currently stored under. It is the lookup key in DisplayHeader and the WHERE
    /// key of an update, and it is cleared after a successful insert.
    /// </summary>
    private string mWC = string.Empty;


    #endregion


    #region Constructor
    /// <summary>
    /// Insert mode with no stored code, so Load only clears the editors.
    /// </summary>
    public RecordEditForm2()
    {
        InitializeComponent();
        dbc = new DataAccess(ConnectionSettings.MainConnectionString);
        kit = new AllocationEngine(ConnectionSettings.MainConnectionString);
        fe = ValueConverter.EditMode.Insert;
        mWC = string.Empty;
    }
    /// <summary>
    /// Edit mode; psWCode selects the row to load and later to update.
    /// </summary>
    public RecordEditForm2(string psWCode)
    {
        InitializeComponent();
        dbc = new DataAccess(ConnectionSettings.MainConnectionString);
        kit = new AllocationEngine(ConnectionSettings.MainConnectionString);
        fe = ValueConverter.EditMode.Edit;
        mWC = psWCode;
    }
    #endregion

    /// <summary>
    /// Empties every text editor and refills cmbType with its three fixed entries, preselecting the
    /// first. It also reloads CmbCategory through kit and leaves it with no selection. It runs on
    /// Load and again after each successful insert.
    /// </summary>
    private void InitializeForm()
    {
        txtWHCode.EditValue = string.Empty;
        txtWHName.EditValue = string.Empty;
        txtLoc.EditValue = string.Empty;
        this.txtADR.EditValue = string.Empty;
        this.txtBranch.EditValue = string.Empty;
        this.cmbType.Properties.Items.Clear();

        cmbType.Properties.Items.Add("РYВ▌╢Щаh╢╢в-");
        cmbType.Properties.Items.Add("юѕДЯ╦╢т╞ы");
        cmbType.Properties.Items.Add("юѕДЯ╢т╞ы");

        cmbType.EditValue = "РYВ▌╢Щаh╢╢в-";
        kit.LoadCategories(CmbCategory);
        CmbCategory.EditValue = string.Empty;

    }

    /// <summary>
    /// Reads the single ms_Warehouse row whose whcode equals mWC and copies its columns into the
    /// editors. If no row matches, the editors stay as InitializeForm left them.
    /// </summary>
    private void DisplayHeader()
    {
        DataTable lDTb = new DataTable("dtHD");

        dbc = new DataAccess(ConnectionSettings.MainConnectionString);
        dbc.AddSQLString("SELECT * FROM ms_Warehouse WHERE whcode=@iraw ");
        dbc.AddCommandParam("@iraw", mWC);

        lDTb = null;
        // The table comes back through the ref argument; a positive return is treated as failure,
        // and the method leaves before touching the form.
        int liRet = dbc.ExecuteSQLAdaptor("htb1", ref lDTb);

        if (liRet > 0) return;

        InitializeForm();


        // The category is read only by the insert branch of ChkValidation, so it is disabled while
        // editing.
        CmbCategory.Enabled = false;
        labelControl1.Enabled = false;



        if (lDTb != null)
            if (lDTb.Rows.Count > 0)
            {
                DataRow ldr = lDTb.Rows[0];
                txtWHCode.EditValue = ValueConverter.ToText(ldr["whcode"]);
                txtWHName.EditValue = ValueConverter.ToText(ldr["whname"]);
                this.cmbType.EditValue = ValueConverter.ToText(ldr["wh_type1"]);
                this.txtLoc.EditValue = ValueConverter.ToText(ldr["locname"]);
                this.txtADR.EditValue = ValueConverter.ToText(ldr["address"]);
                this.txtBranch.EditValue = ValueConverter.ToText(ldr["BRANCHCODE"]);
                // Re-reads the code from the editor so mWC matches what was actually loaded.
                mWC = txtWHCode.Text;
            }

    }

    /// <summary>
    /// Checks code, name and type in that order. The first empty one shows a warning, takes focus
    /// and returns with nothing written. A result of 0 from ExecuteCommand counts as success. If a
    /// CommandException is thrown, liRet stays -1, and the exception text is collected in lsVerr
    /// for the error dialog.
    /// </summary>
    private void ChkValidation()
    {
        string lsMsg;
        int liRet = -1;

        lsMsg = string.Empty;
        string lsVerr = string.Empty;

        // Trimming makes a value of only spaces count as empty.
        if (txtWHCode.Text.Trim().Equals(string.Empty))
        {
            lsMsg = "случ╪ф╫х╓╩╕ф╟р╫в╪ь";
            MessageBox.Show(lsMsg, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtWHCode.Focus();
            return;
        }

        if (txtWHName.Text.Trim().Equals(string.Empty))
        {
            lsMsg = "случф╪╩дC№ф╪╤рд╫ц|щс╫▒ц|ф╪╤╡ф╫ф╪ЇВф╣вс╫ь";
            MessageBox.Show(lsMsg, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtWHName.Focus();
            return;
        }

        if (cmbType.Text.Trim().Equals(string.Empty))
        {
            lsMsg = "случв╣м╪ф╪ь";
            MessageBox.Show(lsMsg, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            cmbType.Focus();
            return;
        }


        // A category is required only when inserting, because it feeds UpdateCategoryPermission.
        if (fe == ValueConverter.EditMode.Insert)
        {
            if (CmbCategory.Text.Equals(string.Empty))
            {
                MessageBox.Show("дс╩HВ╫ф╪ อ»vF", AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CmbCategory.Focus();
                return;

            }
            // @@ Insert Mode
            dbc.BeginCommand(DataAccess.CallKind.Insert, "ms_Warehouse");
            // Only the code is trimmed; the other columns take the raw EditValue.
            dbc.AddInsertValue("whcode", txtWHCode.Text.Trim());
            dbc.AddInsertValue("whname", txtWHName.EditValue);
            dbc.AddInsertValue("wh_type1", cmbType.EditValue);
            dbc.AddInsertValue("locname", txtLoc.EditValue);
            dbc.AddInsertValue("address", this.txtADR.EditValue);
            dbc.AddInsertValue("BRANCHCODE", this.txtBranch.EditValue);

            try
            {
                liRet = -1;
                liRet = dbc.ExecuteCommand();

            }
            catch (CommandException e)
            {
                lsVerr = lsVerr + e.Message + "\n";
            }

            // These three calls read txtWHCode, so they must run before InitializeForm clears the
            // editors.
            if (liRet == 0)
            {
                this.CloseOtherWindow();
                this.UpdatePermission();
                this.UpdateCategoryPermission();

                lsMsg = string.Format("проRРYВ▌╢Щаh╢╢в- '{0}' кщявczПвйБ╩╒RД╢ц", txtWHCode.Text);

                MessageBox.Show(lsMsg, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.InitializeForm();

                // Clearing the code keeps the dialog ready for the next new record.
                mWC = string.Empty;
            }
            else
            {
                lsMsg = string.Format("фWыд RРYВ▌╢Щаh╢╢в- '{0}' кщявczППY", txtWHCode.Text);
                ErrorReporter.ShowTextDialog(lsMsg, lsVerr);
            }
        }
        else if (fe == ValueConverter.EditMode.Edit)
        {
            // New code as typed, which may differ from the stored code in mWC.
            string lwc = txtWHCode.EditValue.ToString().Trim();
            // @@ Edit Mode
            dbc.BeginCommand(DataAccess.CallKind.Update, "ms_Warehouse");

            dbc.AddUpdateValue("whcode", lwc);
            dbc.AddUpdateValue("whname", txtWHName.EditValue);
            dbc.AddUpdateValue("wh_type1", cmbType.EditValue);
            dbc.AddUpdateValue("locname", txtLoc.EditValue);
            dbc.AddUpdateValue("address", this.txtADR.EditValue);
            dbc.AddUpdateValue("BRANCHCODE", this.txtBranch.EditValue);

            // The WHERE uses the old code, so a row can be renamed. For example, with mWC "A01"
            // and the editor at "B01", whcode is set to B01 where it was A01.
            dbc.AddCondition("whcode", "WHERE", mWC, string.Empty);



            try
            {
                liRet = -1;
                liRet = dbc.ExecuteCommand();
            }
            catch (CommandException e)
            {
                lsVerr = lsVerr + e.Message + "\n";
            }

            if (liRet == 0)
            {

                CloseOtherWindow();
                // When the edited warehouse is the application's current one, the current code is
                // switched to the new code and the main form reloads its warehouse list.
                if (mWC.Equals(AppSettings.CurrentWarehouseCode))
                {
                    lsMsg = string.Format("ко Є╫ф╪╤╥╪з╥вГВ всG╧з▀ф╪╦сJF'{0}' в аRДсрВ╫▐╧╔ фДяы▀в-р╩дG╧╡фРГ╬▌╢ббf▀ ╡да╟пQ╥ьФ", lwc);
                    AppSettings.CurrentWarehouseCode = lwc;
                    MainForm win = MainForm.GetInstance();
                    win.RefreshWarehouse(PermissionChecker.BranchId, AppSettings.AllWarehouses, AppSettings.AllItems);
                    win = null;
                }
                else
                    lsMsg = string.Format("проRРYВ▌╢Щаh╢╢в- '{0}' кщявczПвйБ╩╒RД╢ц", lwc);

                MessageBox.Show(lsMsg, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Later saves from this dialog target the row under its new code.
                mWC = lwc;
            }
            else
            {
                lsMsg = string.Format("фWыд RРYВ▌╢Щаh╢╢в- '{0}' кщявczППY", lwc);
                ErrorReporter.ShowTextDialog(lsMsg, lsVerr);
            }

        }
        txtWHCode.Focus(); return;

    }


    /// <summary>
    /// Walks every open form and calls MenuReload on each one named "frmMenu", casting it to
    /// ChildForm2.
    /// </summary>
    private void CloseOtherWindow()
    {
        ChildForm2 lForm;
        for (int xIdx = 0; xIdx < Application.OpenForms.Count; xIdx++)
        {
            Form lFrmChk = Application.OpenForms[xIdx];
            if (lFrmChk.Name.Equals("frmMenu"))
            {
                lForm = (ChildForm2)lFrmChk;
                lForm.MenuReload();
            }
        }

    }

    /// <summary>
    /// Deletes the WITPVIN rows for the entered code, then adds one row per ms_Wclass id with all
    /// three flags set to '1' and an empty SMCName. If the delete fails, an error is shown and
    /// nothing is inserted.
    /// </summary>
    private void UpdateCategoryPermission()
    {
        string lsSQL = string.Empty;
        string lsCode = txtWHCode.Text.Trim();

        lsSQL = "DELETE FROM WITPVIN WHERE RRESc48μusSMCNameРYВ▌╢Щаh╢╢в-а@╩dBрь";
        dbc.AddSQLString(lsSQL);
        dbc.AddCommandParam("@rc48", lsCode);
        try
        {
            dbc.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            MessageBox.Show("tн╕-╩н╫└╖╢└qщ--слеЗтяЇтCк-┴в╩HВ╟р-папТ\n\n" + e.Message,
                AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
        }

        lsSQL = "INSERT INTO ";
        lsSQL = lsSQL + " WITPVIN (RRESc48, phan1, phanP, phanO, phanI, SMCName)";
        lsSQL = lsSQL + " SELECT TOP 100 PERCENT";
        lsSQL = lsSQL + " @whcode AS rc48,";
        lsSQL = lsSQL + " id, '1' AS phanP, '1' AS phanO, '1' AS phanI, '' FROM ms_Wclass;";

        dbc.AddSQLString(lsSQL);
        // Both parameters are bound; the insert text references @whcode for the code column.
        dbc.AddCommandParam("@rc48", CmbCategory.Text);
        dbc.AddCommandParam("@whcode", lsCode);
        try
        {
            dbc.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            MessageBox.Show("tн╕-╩н╫└╖╢└qщ╩╒Ї▀╩кок--папТ\n\n" + e.Message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }

    private void UpdatePermission()
    {
        string lsSQL = string.Empty;
        string lsCode = txtWHCode.Text.Trim();

        lsSQL = "DELETE FROM WITPVIN WHERE RRESc48μusSMCNameРYВ▌╢Щаh╢╢в-а@╩dBрь";
        dbc.AddSQLString(lsSQL);
        dbc.AddCommandParam("@rc48", lsCode);
        try
        {
            dbc.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            MessageBox.Show("tн╕-╩н╫└╖╢└qщараТ\n\n" + e.Message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
        }

        lsSQL = "INSERT INTO";
        lsSQL = lsSQL + " WITPVIN ( RRESc48, phan1, phanP, phanO, phanI, SMCName )";
        lsSQL = lsSQL + " SELECT TOP 100 PERCENT";
        lsSQL = lsSQL + " @rc48 AS rc48, WIN.id AS phan1, '1' AS phanP, '1' AS phanO, '1' AS phanI, ''";
        lsSQL = lsSQL + " FROM  WHTITEM AS WIN INNER JOIN WIDCLAS AS WIC ON WIN.ICODE = WIC.id";
        lsSQL = lsSQL + " ORDER BY WIC.orderer ;";

        dbc.AddSQLString(lsSQL);
        dbc.AddCommandParam("@rc48", lsCode);
        try
        {
            dbc.ExecuteScript();
        }
        catch (Exception e)
        {
            MessageBox.Show("tн╕-тCк-┴в╩HВ╫╠-дr╟р-папТ\n\n" + e.Message,
                AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
        }

        // This copy depends on the WITPVIN rows inserted by the previous step, so the two must
        // stay in this order.
        lsSQL = "INSERT INTO";
        lsSQL = lsSQL + " WITPID ( RRESc48, phan1, ssname, phanP, phanO, phanI, SMCName)";
        lsSQL = lsSQL + " SELECT TOP 100 PERCENT";
        lsSQL = lsSQL + " @rc48 AS rc48, wii.icode AS phan1, wii.miyic AS ssname, '1' AS phanP, '1' AS phanO, '1' AS phanI, ''";
        lsSQL = lsSQL + " FROM WITPVIN AS win INNER JOIN WHTITEM AS wii ON win.phan1 = wii.id";
        lsSQL = lsSQL + " WHERE    (win.RRESc48 = @rc48);";
        dbc.AddSQLString(lsSQL);
        dbc.AddCommandParam("@rc48", lsCode);
        try
        {
            dbc.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            MessageBox.Show("tн╕-╩╒Ї▀╩-папТ\n\n" + e.Message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
        }

        // Added after the WITPID copy, so that copy never includes this '-2' row.
        lsSQL = "INSERT INTO	     ";
        lsSQL = lsSQL + " WITPVIN (RRESc48, phan1, phanP, phanO, phanI, SMCName)";
        lsSQL = lsSQL + " SELECT TOP 100 PERCENT";
        lsSQL = lsSQL + " @rc48 AS rc48, '-2' as phan1, '1' AS phanP, '1' AS phanO, '1' AS phanI, '';";
        dbc.AddSQLString(lsSQL);
        dbc.AddCommandParam("@rc48", lsCode);
        try
        {
            dbc.ExecuteScript();
        }
        catch (Exception e)
        {
            MessageBox.Show("tн╕-╩HВ╫╩н╫└╖╢└qщ╩╒Ї▀╩кок─окрн=кг╫╪ф▓╩бg-папТ\n\n" + e.Message,
                AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }

    #region Events Handler

    /// <summary>
    /// Wired to the form's Load event as well as named for a button.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        InitializeForm();

        if (fe == ValueConverter.EditMode.Edit)
        {
            DisplayHeader();
        }
    }
    private void btnSave_Click(object sender, EventArgs e)
    {
        ChkValidation();
    }
    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// KeyPreview is on, so these keys reach the form before the focused editor. Enter is turned
    /// into Tab to move to the next field, Ctrl+End closes and F11 saves.
    /// </summary>
    private void frmW_Warehouse_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");

        if (e.KeyCode == Keys.End && e.Control)
        {
            btnClose_Click(null, null);
        }
        else if (e.KeyCode == Keys.F11)
        {
            btnSave_Click(null, null);
        }
    }

    /// <summary>
    /// Shows the warehouse status text while the dialog is open; closing clears it again.
    /// </summary>
    private void frmW_Warehouse_Shown(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(ValueConverter.WarehouseStatusText);
    }

    private void frmW_FormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.SetStatusText(string.Empty);
    }


    #endregion

    #region Disposer
    /// <summary>
    /// Releases designer components before the base form disposes itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Builds the editors and labels and sets limits such as the 3-character code. It also makes
    /// btnClear the CancelButton so Escape closes the dialog, and wires Load, Shown, FormClosing
    /// and KeyDown to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditForm2));
        this.txtWHCode = new DevExpress.XtraEditors.TextEdit();
        this.txtWHName = new DevExpress.XtraEditors.TextEdit();
        this.label1 = new DevExpress.XtraEditors.LabelControl();
        this.label2 = new DevExpress.XtraEditors.LabelControl();
        this.label4 = new DevExpress.XtraEditors.LabelControl();
        this.cmbType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.txtBranch = new DevExpress.XtraEditors.TextEdit();
        this.label8 = new DevExpress.XtraEditors.LabelControl();
        this.txtLoc = new DevExpress.XtraEditors.TextEdit();
        this.label9 = new DevExpress.XtraEditors.LabelControl();
        this.txtADR = new DevExpress.XtraEditors.TextEdit();
        this.label10 = new DevExpress.XtraEditors.LabelControl();
        this.btnClear = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        this.label7 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.CmbCategory = new DevExpress.XtraEditors.ComboBoxEdit();
        ((System.ComponentModel.ISupportInitialize)(this.txtWHCode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtWHName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtBranch.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtLoc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtADR.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CmbCategory.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // txtWHCode
        // 
        this.txtWHCode.Location = new System.Drawing.Point(116, 25);
        this.txtWHCode.Name = "txtWHCode";
        this.txtWHCode.Properties.MaxLength = 3;
        this.txtWHCode.Size = new System.Drawing.Size(100, 20);
        this.txtWHCode.TabIndex = 1;
        // 
        // txtWHName
        // 
        this.txtWHName.Location = new System.Drawing.Point(116, 51);
        this.txtWHName.Name = "txtWHName";
        this.txtWHName.Properties.MaxLength = 50;
        this.txtWHName.Size = new System.Drawing.Size(179, 20);
        this.txtWHName.TabIndex = 3;
        // 
        // label1
        // 
        this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.label1.Location = new System.Drawing.Point(10, 28);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(100, 13);
        this.label1.TabIndex = 0;
        this.label1.Text = "รСфHВ-рм╪";
        // 
        // label2
        // 
        this.label2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.label2.Location = new System.Drawing.Point(10, 53);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(100, 13);
        this.label2.TabIndex = 2;
        this.label2.Text = "รСфHВ-ьdBь";
        // 
        // label4
        // 
        this.label4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.label4.Location = new System.Drawing.Point(10, 81);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(100, 13);
        this.label4.TabIndex = 4;
        this.label4.Text = "รСвс╥pн-дrZь";
        // 
        // cmbType
        // 
        this.cmbType.Location = new System.Drawing.Point(116, 77);
        this.cmbType.Name = "cmbType";
        this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbType.Size = new System.Drawing.Size(100, 20);
        this.cmbType.TabIndex = 5;
        // 
        // txtBranch
        // 
        this.txtBranch.Location = new System.Drawing.Point(116, 103);
        this.txtBranch.Name = "txtBranch";
        this.txtBranch.Properties.MaxLength = 50;
        this.txtBranch.Size = new System.Drawing.Size(179, 20);
        this.txtBranch.TabIndex = 7;
        // 
        // label8
        // 
        this.label8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.label8.Location = new System.Drawing.Point(10, 105);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(100, 13);
        this.label8.TabIndex = 6;
        this.label8.Text = "รС╩вGq╫вFc48ь";
        // 
        // txtLoc
        // 
        this.txtLoc.Location = new System.Drawing.Point(116, 129);
        this.txtLoc.Name = "txtLoc";
        this.txtLoc.Properties.MaxLength = 50;
        this.txtLoc.Size = new System.Drawing.Size(179, 20);
        this.txtLoc.TabIndex = 9;
        // 
        // label9
        // 
        this.label9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.label9.Location = new System.Drawing.Point(10, 131);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(100, 13);
        this.label9.TabIndex = 8;
        this.label9.Text = "รСRР€Р╩вF╩G-ьdBьь";
        // 
        // txtADR
        // 
        this.txtADR.Location = new System.Drawing.Point(116, 155);
        this.txtADR.Name = "txtADR";
        this.txtADR.Properties.MaxLength = 50;
        this.txtADR.Size = new System.Drawing.Size(179, 20);
        this.txtADR.TabIndex = 11;
        // 
        // label10
        // 
        this.label10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.label10.Location = new System.Drawing.Point(10, 157);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(100, 13);
        this.label10.TabIndex = 10;
        this.label10.Text = "รСgIF╢ifь";
        // 
        // btnClear
        // 
        this.btnClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
        this.btnClear.Location = new System.Drawing.Point(242, 269);
        this.btnClear.Name = "btnClear";
        this.btnClear.Size = new System.Drawing.Size(84, 24);
        this.btnClear.TabIndex = 16;
        this.btnClear.Text = "╫EРN(&C)";
        this.btnClear.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // simpleButton1
        // 
        this.simpleButton1.Image = ImageResources.GetImage137();
        this.simpleButton1.Location = new System.Drawing.Point(152, 269);
        this.simpleButton1.Name = "simpleButton1";
        this.simpleButton1.Size = new System.Drawing.Size(84, 24);
        this.simpleButton1.TabIndex = 15;
        this.simpleButton1.Text = "Р╩Ч╫(&S)";
        this.simpleButton1.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // label7
        // 
        this.label7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.label7.Location = new System.Drawing.Point(12, 198);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(283, 13);
        this.label7.TabIndex = 12;
        this.label7.Text = "пD: RРYВ▌╢Щаh╢╢в- оДфHВ-рм╧╪┤Фс╫рR╪╤╧РY дG╥ы╦ьG╥р▐s";
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.labelControl1.Location = new System.Drawing.Point(15, 226);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(121, 13);
        this.labelControl1.TabIndex = 13;
        this.labelControl1.Text = "рм┴╩╞Вгц H┴Ї▀╩вс╥сcoc";
        // 
        // CmbCategory
        // 
        this.CmbCategory.Location = new System.Drawing.Point(142, 223);
        this.CmbCategory.Name = "CmbCategory";
        this.CmbCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.CmbCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.CmbCategory.Properties.ValidateOnEnterKey = true;
        this.CmbCategory.Size = new System.Drawing.Size(119, 20);
        this.CmbCategory.TabIndex = 14;
        // 
        // RecordEditForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnClear;
        this.ClientSize = new System.Drawing.Size(338, 309);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.labelControl1);
        this.Controls.Add(this.CmbCategory);
        this.Controls.Add(this.btnClear);
        this.Controls.Add(this.simpleButton1);
        this.Controls.Add(this.txtADR);
        this.Controls.Add(this.label10);
        this.Controls.Add(this.txtLoc);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.txtBranch);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.cmbType);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.txtWHCode);
        this.Controls.Add(this.txtWHName);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.label2);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "RecordEditForm2";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "RРYВ▌╢Щаh╢╢в-";
        this.Load += new System.EventHandler(this.btnAdd_Click);
        this.Shown += new System.EventHandler(this.frmW_Warehouse_Shown);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmW_FormClosing);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmW_Warehouse_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.txtWHCode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtWHName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtBranch.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtLoc.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtADR.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.CmbCategory.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}
