/*
 * Runs an entry screen for one document: a header, a grid of item rows, and a second in-memory
 * table of link rows tied to item rows by row id. The form moves between the modes New, Edit,
 * Saved and Deleted. ApplyEditMode sets the buttons and read-only state for each mode, change
 * handlers call MarkEdited to drop from Saved back to Edit, and LoadDocument sets Saved only after
 * the form is filled. Grid events keep rows consistent while typing: ValidatingEditor resolves an
 * entered code into itemContext, and CellValueChanged fills the row, gives it an id and status,
 * and recomputes totals. SaveDocument and DeleteDocument queue all their statements on one
 * RecordWriter and judge the outcome by the result of Execute.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class RecordEntryForm : XtraForm
{
    #region Deklarasi
    /// <summary>
    /// Service objects shared by all methods. Each constructor creates them before calling
    /// ApplyEditMode, because its New branch reaches ApplyReadOnly, which uses permissionChecker,
    /// and its Deleted branch reaches ResetForm, which uses allocationEngine and configReader.
    /// </summary>
    private DataAccess dataAccess = null;
    private AllocationEngine allocationEngine = null;
    private ConfigReader configReader = null;
    private ReferenceUpdater2 referenceUpdater = null;
    private RecordGateway recordGateway = null;
    private BalanceCalculator balanceCalculator = null;
    private PermissionChecker permissionChecker = null;

    /// <summary>
    /// Table bound to gridItems that holds the item rows. Its status column, the field behind
    /// colRowStatus, carries one of three values. LoadDetails writes one value on loaded rows,
    /// CellValueChanged writes a second on newly coded rows, and it writes a third on edited
    /// existing rows. SaveDocument reads that value to choose between insert, full update or
    /// number-only update.
    /// </summary>
    private DataTable detailTable = null;
    /// <summary>
    /// Link rows attached to item rows. Each holds the owning item row's id in the row-id column,
    /// plus a link id, the item code and a status. CountLinks, QueueLinkCommands,
    /// btnDeleteRow_Click and both EntryEditorForm calls all work on this same table instance.
    /// </summary>
    private DataTable linkTable = null;
    /// <summary>
    /// Highest row sequence handed out so far. New row ids take the next value, so it must cover
    /// every loaded row, and LoadDetails raises it to the largest sequence it finds.
    /// </summary>
    private int lastRowNumber = 0;

    /// <summary>
    /// True while the grid's new-item row is being filled. InitNewRow sets it, ValidateRow clears
    /// it, and ValidatingEditor checks it so an item code can only be typed on a new row.
    /// </summary>
    private bool isNewRow = false;
    /// <summary>
    /// Sum of the quantity column. RecalculateTotals computes it, and SaveDocument writes it into
    /// the header.
    /// </summary>
    private double totalQuantity = 0.0;

    /// <summary>
    /// Current form mode. Change it together with a call to ApplyEditMode, which sets the buttons
    /// for it; the one exception is the -2 save result in SaveDocument.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Set after every cell change, so that the next selection change or leaving the grid
    /// recomputes totals once more.
    /// </summary>
    private bool needsRecalc = false;

    /// <summary>
    /// Header and detail table names and the document type used in queries and batches. Field
    /// initialisers run before a constructor body, so referenceUpdater already receives
    /// documentType set.
    /// </summary>
    private string headerTableName = StringLookup.Get(-374449123);
    private string detailTableName = StringLookup.Get(-374449140);
    private string documentType = StringLookup.Get(-374456997);
    /// <summary>
    /// Document number the form last reserved, loaded or saved. Edit-mode updates, the stored-row
    /// query and deletes are keyed by it. When the number box differs from it at save time, a
    /// rename from this value to the typed one is queued.
    /// </summary>
    private string currentNumber = string.Empty;
    /// <summary>
    /// Location the stored rows were booked at, captured at reset, load and successful save.
    /// Reversals use it while new postings use cboLocation.Text, so changing the location moves
    /// quantities from this one to the new one.
    /// </summary>
    private string currentLocation = string.Empty;

    /// <summary>
    /// Holds the item that ValidatingEditor looked up until CellValueChanged copies it into the row
    /// and resets it.
    /// </summary>
    private DocumentContext itemContext = new DocumentContext();

    private IContainer components;
    private PanelControl panelButtons;
    private System.Windows.Forms.Panel panelClose;
    private SimpleButton btnDelete;
    private SimpleButton btnClose;
    private SimpleButton btnSave;
    private GridControl gridItems;
    private GridView gridViewItems;
    private GridView gridView2;
    private GridView gridView3;
    private DateEdit dateDocument;
    private TextEdit txtDocumentNo;
    private TextEdit txtTime;
    private TextEdit txtBranch;
    private GridColumn colNumber;
    private GridColumn colItemCode;
    private GridColumn colItemName;
    private GridColumn colQuantity;
    private GridColumn colUnit;
    private SimpleButton btnPrint;
    private SimpleButton btnNew;
    private SimpleButton btnDeleteRow;
    private GridColumn colRowId;
    private GridColumn colRowStatus;
    private System.Windows.Forms.Timer timerClock;
    private PictureEdit pictureItem;
    private RepositoryItemTextEdit repositoryQuantity;
    private TextEdit txtUser;
    private SimpleButton btnDetail;
    private GridColumn colItemType;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Panel panelTotals;
    private System.Windows.Forms.Panel panelHeader;
    private System.Windows.Forms.Panel panelPicture;
    private LabelControl lblItemCaption;
    private System.Windows.Forms.Panel panelInfo;
    private LabelControl lblDocumentNo;
    private LabelControl lblDate;
    private LabelControl lblBranch;
    private LabelControl lblTime;
    private LabelControl lblNote;
    private TextEdit txtNote;
    private LabelControl lblLocation;
    private ComboBoxEdit cboLocation;
    private RepositoryItemComboBox repositoryUnit;
    private RepositoryItemTextEdit repositoryItemCode;
    private LabelControl lblDivision;
    private LookUpEdit lookupDivision;
    private GridColumn colPrice;
    private RepositoryItemTextEdit repositoryPrice;
    private GridColumn colTotal;
    private RepositoryItemTextEdit repositoryTotal;
    private TextEdit txtTotal;
    private GridColumn colCategory;
    private TextEdit txtQuantityTotal;
    private LabelControl lblTotal;
    private LabelControl lblUser;
    private GridColumn colExtra;
    private GridColumn colRemark;
    #endregion

    #region Constructor
    /// <summary>
    /// Opens the form for a new document in New mode. The number itself is reserved later, by
    /// RecordEntryForm_Load through AssignNewNumber, after ResetForm has cleared the controls.
    /// </summary>
    public RecordEntryForm()
    {
        InitializeComponent();

        editMode = ValueConverter.EditMode.New;

        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        referenceUpdater = new ReferenceUpdater2(documentType);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);

        configReader = new ConfigReader();
        balanceCalculator = new BalanceCalculator();
        permissionChecker = new PermissionChecker();

        ApplyEditMode();

        currentNumber = string.Empty;
    }

    /// <summary>
    /// Opens a stored document. documentNo is only kept in currentNumber here; RecordEntryForm_Load
    /// loads it after ResetForm has rebuilt the tables and defaults.
    /// </summary>
    public RecordEntryForm(string documentNo)
    {
        InitializeComponent();

        editMode = ValueConverter.EditMode.Edit;

        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        referenceUpdater = new ReferenceUpdater2(documentType);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);

        configReader = new ConfigReader();
        balanceCalculator = new BalanceCalculator();
        permissionChecker = new PermissionChecker();

        ApplyEditMode();

        currentNumber = documentNo;
    }
    #endregion

    #region Event Handler
    /// <summary>
    /// ResetForm runs first because it rebuilds the tables and defaults that the mode branch then
    /// fills. New reserves a number. Edit loads the stored document, which ends in Saved mode, and
    /// then reapplies editable header state, since LoadDocument itself never calls ApplyReadOnly.
    /// </summary>
    private void RecordEntryForm_Load(object sender, EventArgs e)
    {
        ResetForm();

        switch (editMode)
        {
            case ValueConverter.EditMode.New:
                AssignNewNumber();
                break;
            case ValueConverter.EditMode.Edit:
                LoadDocument(currentNumber);
                ApplyReadOnly(false);
                break;
        }
    }

    /// <summary>
    /// Rebuilds the empty item table with its fixed column set. The quantity, price and total
    /// columns are among those typed as double, and the untyped columns hold strings. It also
    /// resets lastRowNumber to 0, so code that loads stored rows must raise it again, as
    /// LoadDetails does.
    /// </summary>
    private void CreateDetailTable()
    {
        detailTable = null;
        detailTable = new DataTable(StringLookup.Get(-374597183));

        detailTable.Columns.Add(StringLookup.Get(-374597164));
        detailTable.Columns.Add(StringLookup.Get(-374597339));
        detailTable.Columns.Add(StringLookup.Get(-374521051));
        detailTable.Columns.Add(StringLookup.Get(-374572288));
        detailTable.Columns.Add(StringLookup.Get(-374597320));
        detailTable.Columns.Add(StringLookup.Get(-374550112));
        detailTable.Columns.Add(StringLookup.Get(-374602098));
        detailTable.Columns.Add(StringLookup.Get(-374446797), typeof(double));
        detailTable.Columns.Add(StringLookup.Get(-374802506), typeof(double));
        detailTable.Columns.Add(StringLookup.Get(-374601142), typeof(double));
        detailTable.Columns.Add(StringLookup.Get(-374550140));
        detailTable.Columns.Add(StringLookup.Get(-374550213), typeof(double));
        detailTable.Columns.Add(StringLookup.Get(-374600381), typeof(double));
        detailTable.Columns.Add(StringLookup.Get(-374550727));
        detailTable.Columns.Add(StringLookup.Get(-374802452));

        lastRowNumber = 0;
    }

    /// <summary>
    /// Rebuilds the empty link table. No column is typed, so every value it holds is a string.
    /// </summary>
    private void CreateLinkTable()
    {
        linkTable = null;
        linkTable = new DataTable(StringLookup.Get(-374537635));

        linkTable.Columns.Add(StringLookup.Get(-374597164));
        linkTable.Columns.Add(StringLookup.Get(-374801493));
        linkTable.Columns.Add(StringLookup.Get(-374597339));
        linkTable.Columns.Add(StringLookup.Get(-374550112));
        linkTable.Columns.Add(StringLookup.Get(-374851023));
    }

    /// <summary>
    /// Sets the buttons per mode. New and Deleted use the first delete image and caption, while
    /// Edit and Saved use the second. Saved disables Save. Deleted disables everything except New,
    /// clears the form through ResetForm and locks the header with ApplyReadOnly(true). The Edit
    /// branch leaves btnDetail as it was.
    /// </summary>
    private void ApplyEditMode()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.New:
                btnNew.Enabled = false;
                btnPrint.Enabled = false;
                btnDelete.Enabled = true;
                btnSave.Enabled = true;
                btnDetail.Enabled = false;

                btnDelete.Image = ImageResources.GetImage008();
                btnDelete.Text = StringLookup.Get(-374583887);

                ApplyReadOnly(false);
                break;
            case ValueConverter.EditMode.Edit:
                btnNew.Enabled = true;
                btnPrint.Enabled = true;
                btnDelete.Enabled = true;
                btnSave.Enabled = true;

                btnDelete.Image = ImageResources.GetImage059();
                btnDelete.Text = StringLookup.Get(-374574324);
                break;
            case ValueConverter.EditMode.Saved:
                btnNew.Enabled = true;
                btnPrint.Enabled = true;
                btnDelete.Enabled = true;
                btnSave.Enabled = false;

                btnDelete.Image = ImageResources.GetImage059();
                btnDelete.Text = StringLookup.Get(-374574324);
                break;
            case ValueConverter.EditMode.Deleted:
                btnNew.Enabled = true;
                btnPrint.Enabled = false;
                btnDelete.Enabled = false;
                btnSave.Enabled = false;
                btnDetail.Enabled = false;

                btnDelete.Image = ImageResources.GetImage008();

                ResetForm();

                btnDelete.Text = StringLookup.Get(-374583887);

                ApplyReadOnly(true);
                ValueConverter.SetStatus(ValueConverter.StatusDeleted);
                break;
        }
    }

    /// <summary>
    /// Returns the header and grid to a blank document without touching editMode. The location list
    /// is loaded before currentLocation is read, so currentLocation starts as the default location.
    /// Both tables are recreated before the grid is bound to the new item table.
    /// </summary>
    private void ResetForm()
    {
        configReader = new ConfigReader();

        // The default division comes from configuration; LoadLookup below fills the list the value
        // is chosen from.
        lookupDivision.EditValue = configReader.ReadValue(StringLookup.Get(-374574868));
        txtDocumentNo.Text = string.Empty;
        txtUser.EditValue = AppSettings.LoginName;
        dateDocument.EditValue = DateTime.Now;
        txtTotal.EditValue = new decimal(0);
        txtQuantityTotal.EditValue = new decimal(0);
        totalQuantity = 0;
        txtNote.Text = string.Empty;
        // The grid is unbound here and bound again further down, after CreateDetailTable has built
        // the new table.
        gridItems.DataSource = null;
        txtBranch.EditValue = PermissionChecker.BranchId;

        pictureItem.Image = null;

        ValueConverter.SetStatus(ValueConverter.StatusReady);

        allocationEngine.LoadLocations(cboLocation);
        configReader.LoadLookup(lookupDivision, string.Empty);

        CreateDetailTable();
        CreateLinkTable();

        currentLocation = cboLocation.Text;

        panelPicture.Visible = AppSettings.ShowPicturePanel;

        ValueConverter.SetReadOnlyStyle(txtQuantityTotal);
        ValueConverter.SetReadOnlyStyle(txtTotal);
        ValueConverter.SetNumberFormat(repositoryQuantity);
        ValueConverter.SetNumberFormat(repositoryPrice);
        ValueConverter.SetNumberFormat(repositoryTotal);

        // Only a New form gets the editable date style. btnNew_Click calls ResetForm before it
        // switches to New, so in that path the previous mode decides this style.
        if (editMode == ValueConverter.EditMode.New)
            ValueConverter.SetEditableStyle(dateDocument);
        else
            ValueConverter.SetReadOnlyStyle(dateDocument);

        gridItems.DataSource = detailTable;

        colItemCode.OptionsColumn.AllowEdit = true;
        colRemark.Visible = AppSettings.ShowRemarkColumn;
        colExtra.Visible = AppSettings.ShowExtraColumn;

        needsRecalc = false;
    }

    /// <summary>
    /// Applies readOnly to the header fields, except where a permission check overrides it. When
    /// the first check returns true, the number and date stay read-only whatever readOnly says.
    /// When the second check returns true, the division lookup stays read-only. A third check
    /// decides whether the price and total columns and the total box are shown at all, independent
    /// of readOnly.
    /// </summary>
    private void ApplyReadOnly(bool readOnly)
    {
        bool result = permissionChecker.Check(StringLookup.Get(-374819080), PermissionChecker.AccessLevel.BackDate, true);
        if (result)
        {
            txtDocumentNo.Properties.ReadOnly = true;
            dateDocument.Properties.ReadOnly = true;
        }
        else
        {
            txtDocumentNo.Properties.ReadOnly = readOnly;
            dateDocument.Properties.ReadOnly = readOnly;
        }

        txtNote.Properties.ReadOnly = readOnly;
        cboLocation.Properties.ReadOnly = readOnly;

        result = permissionChecker.Check(StringLookup.Get(-374802446), PermissionChecker.AccessLevel.View, false);
        if (result)
        {
            lookupDivision.Properties.ReadOnly = true;
        }
        else
        {
            lookupDivision.Properties.ReadOnly = readOnly;
        }

        result = permissionChecker.Check(StringLookup.Get(-374819129), PermissionChecker.AccessLevel.View, false);
        if (result)
        {
            txtTotal.Visible = true;
            colPrice.Visible = true;
            colTotal.Visible = true;
        }
        else
        {
            txtTotal.Visible = false;
            colPrice.Visible = false;
            colTotal.Visible = false;
        }
    }

    private void SetDetailReadOnly(bool readOnly)
    {
    }

    /// <summary>
    /// Moves a Saved document back to Edit so Save is enabled again. In New or Edit mode it does
    /// nothing, which lets load and reset code trigger it freely before Saved is set.
    /// </summary>
    private void MarkEdited()
    {
        if (editMode == ValueConverter.EditMode.Saved)
        {
            editMode = ValueConverter.EditMode.Edit;
            ApplyEditMode();
        }
    }

    /// <summary>
    /// Calls RefreshData on each open form whose Name equals the looked-up list-form name. The
    /// explicit cast throws InvalidCastException if a form with that name is not a
    /// RefreshableForm5.
    /// </summary>
    private void RefreshListForms()
    {
        for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
        {
            Form form = System.Windows.Forms.Application.OpenForms[i];

            if (form.Name.Equals(StringLookup.Get(-374819282)))
            {
                RefreshableForm5 listForm = (RefreshableForm5)form;
                listForm.RefreshData();
            }
        }
    }

    /// <summary>
    /// Takes the next number from referenceUpdater and mirrors it into currentNumber, so a save
    /// with the number box untouched queues no rename.
    /// </summary>
    private void AssignNewNumber()
    {
        txtDocumentNo.Text = referenceUpdater.NextNumber();
        currentNumber = txtDocumentNo.Text;
    }

    /// <summary>
    /// Sums the total and quantity columns over every row of the bound table. For example, rows
    /// with quantity 2 and total 10, and with quantity 3 and total 4.5, give a quantity of 5 and a
    /// total of 14.5. The total is then rounded to the digit count held in AppSettings.UserName. A
    /// null data source returns early with totalQuantity at 0. Otherwise the method ends with
    /// MarkEdited, so any recalculation turns a Saved document back to Edit.
    /// </summary>
    private void RecalculateTotals()
    {
        DataTable table = (DataTable)(gridItems.DataSource);
        double total = 0.0;
        totalQuantity = 0.0;

        if (table == null)
            return;

        foreach (DataRow row in table.Rows)
        {
            total = total + ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]);
            totalQuantity = totalQuantity + ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
        }

        total = Math.Round(total, AppSettings.UserName);

        txtQuantityTotal.EditValue = totalQuantity;
        txtTotal.EditValue = total;

        MarkEdited();
    }

    /// <summary>
    /// Validates the header and rows, then builds one RecordWriter batch and runs it. New mode
    /// takes the insert path, and Edit mode diffs the grid against the stored rows; in other modes
    /// nothing is queued after validation. Only an Execute result of 0 counts as saved. The
    /// document is then reloaded from the database, the mode becomes Saved and open list forms are
    /// refreshed; any other result shows errorText in a dialog.
    /// </summary>
    private void SaveDocument()
    {
        // Updating a stored document needs the edit permission; a New document skips this check.
        if (editMode == ValueConverter.EditMode.Edit)
        {
            bool allowed = permissionChecker.Check(StringLookup.Get(-374819080), PermissionChecker.AccessLevel.Edit, true);
            if (!allowed)
                return;
        }

        string message = string.Empty;
        string errorText = string.Empty;
        int result = -1;

        // The trimmed number is used for every write, and the emptiness check below also trims, so
        // a number made only of spaces is rejected.
        string documentNo = txtDocumentNo.Text.Trim();

        if (txtDocumentNo.Text.Trim().Equals(string.Empty))
        {
            message = StringLookup.Get(-374597448);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtDocumentNo.Focus();
            return;
        }
        else if (dateDocument.EditValue == null)
        {
            message = StringLookup.Get(-374597485);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            dateDocument.Focus();
            return;
        }
        else if (Convert.ToString(lookupDivision.EditValue).Equals(String.Empty))
        {
            message = StringLookup.Get(-374817256);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            lookupDivision.Focus();
            return;
        }

        // A missing table and an empty one give the same warning, so this method never writes a
        // document without item rows.
        DataTable details = (DataTable)(gridItems.DataSource);
        if (details == null)
        {
            message = StringLookup.Get(-374601382);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            gridItems.Focus();
            return;
        }
        else if (details.Rows.Count == 0)
        {
            message = StringLookup.Get(-374601382);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            gridItems.Focus();
            return;
        }

        // ValidateSerials has already shown its own warning when it returns 1.
        result = ValidateSerials();
        if (result == 1)
            return;

        DateTime documentDate = DateTime.Now;
        int progress = 0;

        if (editMode == ValueConverter.EditMode.New)
        {
            // A count of 1 means the number already exists and stops the save. Detail inserts
            // further down are queued only when this count is 0.
            result = dataAccess.CountExisting(headerTableName, StringLookup.Get(-374597610), documentNo);

            if (result == 1)
            {
                message = string.Format(StringLookup.Get(-374597532), documentNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDocumentNo.Focus();
                return;
            }

            // With the date editable, the chosen day is combined with the current hour, minute and
            // second. When the date is read-only, the timestamp comes from
            // recordGateway.FetchLastUpdateTime instead of the editor.
            if (!dateDocument.Properties.ReadOnly)
            {
                documentDate = new DateTime(dateDocument.DateTime.Year, dateDocument.DateTime.Month, dateDocument.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                documentDate = recordGateway.FetchLastUpdateTime();
            }

            // Header, detail, posting, rename and link statements are all queued on this one
            // writer, and the result for the whole set comes back from Execute below.
            RecordWriter writer = new RecordWriter();
            writer.Begin(RecordWriter.BatchKind.Insert, headerTableName);
            writer.SetField(StringLookup.Get(-374597610), documentNo);
            writer.SetField(StringLookup.Get(-374601691), txtUser.EditValue);
            writer.SetField(StringLookup.Get(-374802751), cboLocation.EditValue);
            writer.SetField(StringLookup.Get(-374600762), documentDate);
            writer.SetField(StringLookup.Get(-374572288), documentType);
            writer.SetField(StringLookup.Get(-374586843), AppSettings.UserId);
            writer.SetField(StringLookup.Get(-374599582), 1);
            writer.SetField(StringLookup.Get(-374600856), txtNote.EditValue.ToString());
            writer.SetField(StringLookup.Get(-374601676), txtTotal.EditValue);
            writer.SetField(StringLookup.Get(-374802883), totalQuantity);
            writer.SetField(StringLookup.Get(-374802824), txtTotal.EditValue);
            writer.SetField(StringLookup.Get(-374601723), txtBranch.EditValue);
            writer.SetField(StringLookup.Get(-374572788), DateTime.Now);
            writer.SetField(StringLookup.Get(-374449027), lookupDivision.EditValue);
            writer.SetField(StringLookup.Get(-374601703), AppSettings.StationCode);
            writer.SetField(StringLookup.Get(-374803104), ValueConverter.GetWorkstation());
            writer.Commit();

            // Progress stands at 20 once the header is queued; ReportProgress moves it on as each
            // detail row is queued.
            ValueConverter.SetProgress(20);

            if (result == 0)
            {
                // Each grid row becomes one detail insert under the trimmed number, keeping its
                // existing row id. Each insert is followed by a QueueStatusFlag posting of the
                // row's quantity at the selected location.
                foreach (DataRow row in details.Rows)
                {
                    string code = ValueConverter.ToText(row[StringLookup.Get(-374550112)]);
                    string unit = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);
                    double quantity = ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
                    string category = ValueConverter.ToText(row[StringLookup.Get(-374572288)]);

                    writer.Begin(RecordWriter.BatchKind.Insert, detailTableName);
                    writer.SetField(StringLookup.Get(-374597164), ValueConverter.ToText(row[StringLookup.Get(-374597164)]));
                    writer.SetField(StringLookup.Get(-374597320), ValueConverter.ToInt(row[StringLookup.Get(-374597320)]));
                    writer.SetField(StringLookup.Get(-374597610), documentNo);
                    writer.SetField(StringLookup.Get(-374550112), ValueConverter.ToText(row[StringLookup.Get(-374550112)]));
                    writer.SetField(StringLookup.Get(-374601142), ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]));
                    writer.SetField(StringLookup.Get(-374550140), ValueConverter.ToText(row[StringLookup.Get(-374550140)]));
                    writer.SetField(StringLookup.Get(-374550213), ValueConverter.ToDouble(row[StringLookup.Get(-374550213)]));
                    writer.SetField(StringLookup.Get(-374600381), ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]));
                    writer.SetField(StringLookup.Get(-374572788), DateTime.Now);
                    writer.SetField(StringLookup.Get(-374802452), ValueConverter.ToText(row[StringLookup.Get(-374802452)]));
                    writer.Commit();

                    recordGateway.QueueStatusFlag(code, cboLocation.Text, unit, quantity, category, ref writer);

                    progress++;
                    ValueConverter.ReportProgress((double)details.Rows.Count, progress, 20, 80);
                }
            }

            // If the number box no longer matches currentNumber, a rename from the old number to
            // the typed one joins the same batch. For example, a reserved number of 0007 changed
            // to 0010 queues a rename from 0007 to 0010.
            if (!currentNumber.Equals(documentNo))
                referenceUpdater.QueueRename(currentNumber, documentNo, ref writer);

            // Link changes are queued last, after the detail rows they point to.
            QueueLinkCommands(ref writer);
            result = writer.Execute(out errorText);

            writer = null;

            // currentNumber and currentLocation are updated before LoadDocument, so the next edit
            // diff starts from the saved number and location.
            if (result == 0)
            {
                currentNumber = documentNo;
                currentLocation = cboLocation.Text;

                LoadDocument(documentNo);
                message = string.Format(StringLookup.Get(-374597671), documentNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                editMode = ValueConverter.EditMode.Saved;
                ApplyEditMode();
                RefreshListForms();

                ValueConverter.SetStatus(ValueConverter.DefaultSaveMode);
                return;
            }

            // A result of -2 switches editMode to Edit without calling ApplyEditMode, so a retried
            // save takes the update path; other failures keep New.
            if (result == -2)
                editMode = ValueConverter.EditMode.Edit;

            message = string.Format(StringLookup.Get(-374536529), documentNo);
            ErrorReporter.ShowTextDialog(message, errorText);
            return;
        }

        if (editMode == ValueConverter.EditMode.Edit)
        {
            // Edit keeps the editor's full date and time, rebuilt from whole components so that
            // fractional seconds are dropped.
            documentDate = new DateTime(dateDocument.DateTime.Year, dateDocument.DateTime.Month, dateDocument.DateTime.Day, dateDocument.DateTime.Hour, dateDocument.DateTime.Minute, dateDocument.DateTime.Second);

            RecordWriter writer = new RecordWriter();

            // The header update is matched on currentNumber while its number field is set to
            // documentNo, so a changed number is applied in the same statement.
            writer.Begin(RecordWriter.BatchKind.Update, headerTableName);
            writer.SetField(StringLookup.Get(-374597610), documentNo);
            writer.SetField(StringLookup.Get(-374600762), documentDate);
            writer.SetField(StringLookup.Get(-374572288), documentType);
            writer.SetField(StringLookup.Get(-374802751), cboLocation.EditValue);
            writer.SetField(StringLookup.Get(-374586843), AppSettings.UserId);
            writer.SetField(StringLookup.Get(-374599582), 1);
            writer.SetField(StringLookup.Get(-374600856), txtNote.EditValue.ToString());
            writer.SetField(StringLookup.Get(-374802883), totalQuantity);
            writer.SetField(StringLookup.Get(-374802824), txtTotal.EditValue);
            writer.SetField(StringLookup.Get(-374601676), txtTotal.EditValue);
            writer.SetField(StringLookup.Get(-374601624), txtBranch.EditValue);
            writer.SetField(StringLookup.Get(-374572788), DateTime.Now);
            writer.SetField(StringLookup.Get(-374449027), lookupDivision.EditValue);
            writer.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), currentNumber, string.Empty);
            writer.Commit();

            ValueConverter.SetProgress(20);

            int index = -1;
            // Reloads the stored detail rows for currentNumber. If that query fails, the method
            // returns without calling Execute.
            dataAccess.Prepare(StringLookup.Get(-374819273));
            dataAccess.AddParameter(StringLookup.Get(-374598005), currentNumber);
            DataTable savedRows = null;
            int failed = dataAccess.Fill(detailTableName, ref savedRows);
            if (failed > 0)
                return;

            progress = 0;
            if (savedRows != null)
            {
                // A stored row whose id no longer matches any grid row has been removed from the
                // grid. Its dependent records are queued for removal, its quantity is posted back
                // negated at currentLocation, and a delete for the row is queued. For example, a
                // removed row of 4 units posts -4.
                foreach (DataRow saved in savedRows.Rows)
                {
                    string rowId = ValueConverter.ToText(saved[StringLookup.Get(-374597164)]);
                    index = ValueConverter.IndexOfRow(details, StringLookup.Get(-374597164), rowId);
                    if (index == -1)
                    {
                        string category = ValueConverter.ToText(saved[StringLookup.Get(-374572288)]);

                        recordGateway.QueueEntryCommand(ValueConverter.ToText(saved[StringLookup.Get(-374597610)]), ValueConverter.ToText(saved[StringLookup.Get(-374550112)]), ValueConverter.ToText(saved[StringLookup.Get(-374597164)]), documentType, ref writer);
                        recordGateway.QueueCriteriaCommand(ValueConverter.ToText(saved[StringLookup.Get(-374597610)]), ValueConverter.ToText(saved[StringLookup.Get(-374597164)]), documentType, StringLookup.Get(-374582215), ref writer);
                        recordGateway.QueueStatusFlag(ValueConverter.ToText(saved[StringLookup.Get(-374550112)]), currentLocation, ValueConverter.ToText(saved[StringLookup.Get(-374550140)]), -1d * ValueConverter.ToDouble(saved[StringLookup.Get(-374601142)]), category, ref writer);

                        writer.Begin(RecordWriter.BatchKind.Delete, detailTableName);
                        writer.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), rowId, string.Empty);
                        writer.Commit();

                        ValueConverter.ReportProgress((double)details.Rows.Count, progress, 20, 20);
                    }
                }
            }

            progress = 0;
            // Each grid row is handled by its status value. Changed rows get a full update plus
            // QueueValidateStatus, which takes the stored quantity negated at the old location and
            // the new quantity at the selected one: 5 stored at A and 8 now at B gives -5 at A and
            // 8 at B. Newly added rows get an insert and a plain posting. Loaded rows only get
            // their number column rewritten.
            foreach (DataRow row in details.Rows)
            {
                string rowId = ValueConverter.ToText(row[StringLookup.Get(-374597164)]);

                if (ValueConverter.ToText(row[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597910)))
                {
                    // FindRow fetches the stored copy by row id. The old code, unit and quantity
                    // come from that copy, and the new unit and quantity from the grid row.
                    DataRow saved = ValueConverter.FindRow(savedRows, StringLookup.Get(-374597164), rowId);

                    string oldCode = ValueConverter.ToText(saved[StringLookup.Get(-374550112)]);
                    string oldUnit = ValueConverter.ToText(saved[StringLookup.Get(-374550140)]);
                    string newUnit = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);
                    double oldQuantity = ValueConverter.ToDouble(saved[StringLookup.Get(-374601142)]);
                    double newQuantity = ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
                    string category = ValueConverter.ToText(row[StringLookup.Get(-374572288)]);

                    writer.Begin(RecordWriter.BatchKind.Update, detailTableName);
                    writer.SetField(StringLookup.Get(-374597164), rowId);
                    writer.SetField(StringLookup.Get(-374597610), documentNo);
                    writer.SetField(StringLookup.Get(-374597320), ValueConverter.ToInt(row[StringLookup.Get(-374597320)]));
                    writer.SetField(StringLookup.Get(-374550112), ValueConverter.ToText(row[StringLookup.Get(-374550112)]));
                    writer.SetField(StringLookup.Get(-374601142), ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]));
                    writer.SetField(StringLookup.Get(-374550140), ValueConverter.ToText(row[StringLookup.Get(-374550140)]));
                    writer.SetField(StringLookup.Get(-374550213), ValueConverter.ToDouble(row[StringLookup.Get(-374550213)]));
                    writer.SetField(StringLookup.Get(-374600381), ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]));
                    writer.SetField(StringLookup.Get(-374572788), DateTime.Now);
                    writer.SetField(StringLookup.Get(-374802452), ValueConverter.ToText(row[StringLookup.Get(-374802452)]));
                    writer.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), rowId, string.Empty);
                    writer.Commit();

                    recordGateway.QueueValidateStatus(oldCode, currentLocation, oldUnit, -1d * oldQuantity, cboLocation.Text, newUnit, newQuantity, category, ref writer);
                }
                else if (ValueConverter.ToText(row[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
                {
                    string code = ValueConverter.ToText(row[StringLookup.Get(-374550112)]);
                    string unit = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);
                    double quantity = ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
                    string category = ValueConverter.ToText(row[StringLookup.Get(-374572288)]);

                    writer.Begin(RecordWriter.BatchKind.Insert, detailTableName);
                    writer.SetField(StringLookup.Get(-374597164), rowId);
                    writer.SetField(StringLookup.Get(-374597320), ValueConverter.ToInt(row[StringLookup.Get(-374597320)]));
                    writer.SetField(StringLookup.Get(-374597610), documentNo);
                    writer.SetField(StringLookup.Get(-374550112), ValueConverter.ToText(row[StringLookup.Get(-374550112)]));
                    writer.SetField(StringLookup.Get(-374601142), ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]));
                    writer.SetField(StringLookup.Get(-374550140), ValueConverter.ToText(row[StringLookup.Get(-374550140)]));
                    writer.SetField(StringLookup.Get(-374550213), ValueConverter.ToDouble(row[StringLookup.Get(-374550213)]));
                    writer.SetField(StringLookup.Get(-374600381), ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]));
                    writer.SetField(StringLookup.Get(-374572788), DateTime.Now);
                    writer.SetField(StringLookup.Get(-374802452), ValueConverter.ToText(row[StringLookup.Get(-374802452)]));
                    writer.Commit();

                    recordGateway.QueueStatusFlag(code, cboLocation.Text, unit, quantity, category, ref writer);
                }
                else
                {
                    DataRow saved = ValueConverter.FindRow(savedRows, StringLookup.Get(-374597164), rowId);

                    string oldCode = ValueConverter.ToText(saved[StringLookup.Get(-374550112)]);
                    string oldUnit = ValueConverter.ToText(saved[StringLookup.Get(-374550140)]);
                    string newUnit = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);
                    double oldQuantity = ValueConverter.ToDouble(saved[StringLookup.Get(-374601142)]);
                    double newQuantity = ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
                    string category = ValueConverter.ToText(row[StringLookup.Get(-374572288)]);

                    writer.Begin(RecordWriter.BatchKind.Update, detailTableName);
                    writer.SetField(StringLookup.Get(-374597164), rowId);
                    writer.SetField(StringLookup.Get(-374597320), ValueConverter.ToInt(row[StringLookup.Get(-374597320)]));
                    writer.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), rowId, string.Empty);
                    writer.Commit();

                    // Loaded rows repost stock only when the header location differs from the one
                    // they were stored at.
                    if (!currentLocation.Equals(cboLocation.Text))
                        recordGateway.QueueValidateStatus(oldCode, currentLocation, oldUnit, -1d * oldQuantity, cboLocation.Text, newUnit, newQuantity, category, ref writer);
                }

                progress++;
                ValueConverter.ReportProgress((double)details.Rows.Count, progress, 20, 80);
            }

            savedRows = null;

            if (!currentNumber.Equals(documentNo))
                referenceUpdater.QueueRename(currentNumber, documentNo, ref writer);

            QueueLinkCommands(ref writer);
            result = writer.Execute(out errorText);

            writer = null;

            if (result == 0)
            {
                currentNumber = documentNo;
                currentLocation = cboLocation.Text;

                LoadDocument(documentNo);
                message = string.Format(StringLookup.Get(-374597671), documentNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                editMode = ValueConverter.EditMode.Saved;
                ApplyEditMode();
                RefreshListForms();

                ValueConverter.SetStatus(ValueConverter.DefaultSaveMode);
                ValueConverter.SetProgress(100);
                return;
            }

            message = string.Format(StringLookup.Get(-374536529), documentNo);
            ErrorReporter.ShowTextDialog(message, errorText);
        }
    }

    /// <summary>
    /// Checks each row whose type equals the value that enables btnDetail. Its quantity, taken as
    /// an integer and multiplied by the factor FetchScaledValue returns for its unit, must equal
    /// the number of link rows carrying its row id. For example, a quantity of 3 with a factor of
    /// 12 needs 36 link rows. All mismatches are gathered into one warning and 1 is returned, which
    /// stops saving or closing. A missing table or no mismatch returns 0.
    /// </summary>
    private int ValidateSerials()
    {
        string message = string.Empty;
        int quantity = 0;
        string code = string.Empty;
        string unit = string.Empty;
        double factor = 0.0;
        int result = 0;
        int linked = 0;
        int mismatches = 0;

        if (detailTable == null)
            return 0;

        message = StringLookup.Get(-374803429);

        foreach (DataRow row in detailTable.Rows)
        {
            quantity = 0;
            if (ValueConverter.ToText(row[StringLookup.Get(-374521051)]).Equals(StringLookup.Get(-374582255)))
            {
                quantity = ValueConverter.ToInt(row[StringLookup.Get(-374601142)]);
                code = ValueConverter.ToText(row[StringLookup.Get(-374550112)]);
                unit = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);
                linked = CountLinks(ValueConverter.ToText(row[StringLookup.Get(-374597164)]));

                factor = recordGateway.FetchScaledValue(code, unit, 1d);
                // Convert.ToInt32 rounds the factor to the nearest whole number, and a half goes
                // to the even neighbour, so 2.5 becomes 2.
                quantity *= Convert.ToInt32(factor);

                if (quantity != linked)
                {
                    message = message + StringLookup.Get(-374855912) + code + StringLookup.Get(-374584579) + ValueConverter.ToText(row[StringLookup.Get(-374602098)]) + StringLookup.Get(-374803366);
                    mismatches++;
                }
            }
        }

        message = message + StringLookup.Get(-374803375);
        if (mismatches > 0)
        {
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Counts link rows whose row-id column equals rowId. It needs linkTable to exist, and
    /// ResetForm creates it before any row can be entered.
    /// </summary>
    private int CountLinks(string rowId)
    {
        int count = 0;
        foreach (DataRow row in linkTable.Rows)
        {
            if (ValueConverter.ToText(row[StringLookup.Get(-374597164)]).Equals(rowId))
            {
                count = count + 1;
            }
        }
        return count;
    }

    /// <summary>
    /// Compares the stored link records with linkTable and queues the differences on the caller's
    /// writer. Stored links from the first query that are missing from linkTable get
    /// QueueAuditedEntryCommand, and those from the second query get QueueFilterCommand. Then each
    /// linkTable row with the newly-added status is queued through QueueLogEvent, or through
    /// QueueAuditRecord with the suffix removed when its id carries the suffix LoadLinks appends. A
    /// failed query returns early, leaving the later parts unqueued.
    /// </summary>
    private void QueueLinkCommands(ref RecordWriter writer)
    {
        string linkId = string.Empty;
        string documentNo = string.Empty;
        int index = -1;
        string query = string.Empty;

        documentNo = txtDocumentNo.Text;
        query = StringLookup.Get(-374803457);
        dataAccess.Prepare(query);
        dataAccess.AddParameter(StringLookup.Get(-374850725), documentNo);

        DataTable links = null;
        int failed = dataAccess.Fill(StringLookup.Get(-374597992), ref links);
        if (failed > 0)
            return;

        foreach (DataRow row in links.Rows)
        {
            linkId = ValueConverter.ToText(row[StringLookup.Get(-374851023)]);

            index = ValueConverter.IndexOfRow(linkTable, StringLookup.Get(-374851023), linkId);
            if (index == -1)
            {
                recordGateway.QueueAuditedEntryCommand(linkId, ValueConverter.ToText(row[StringLookup.Get(-374550112)]), ValueConverter.ToText(row[StringLookup.Get(-374850337)]), documentType, ref writer);
            }
        }

        query = StringLookup.Get(-374803675);
        dataAccess.Prepare(query);
        dataAccess.AddParameter(StringLookup.Get(-374803826), documentNo);

        links = null;
        failed = dataAccess.Fill(StringLookup.Get(-374597992), ref links);
        if (failed > 0)
            return;

        foreach (DataRow row in links.Rows)
        {
            linkId = ValueConverter.ToText(row[StringLookup.Get(-374851023)]);
            string reference = ValueConverter.ToText(row[StringLookup.Get(-374850337)]);

            index = ValueConverter.IndexOfRow(linkTable, StringLookup.Get(-374851023), linkId);
            if (index == -1)
            {
                recordGateway.QueueFilterCommand(linkId, reference, documentType, StringLookup.Get(-374582215), ref writer);
            }
        }

        foreach (DataRow row in linkTable.Rows)
        {
            documentNo = txtDocumentNo.Text;
            linkId = ValueConverter.ToText(row[StringLookup.Get(-374851023)]);

            string baseId = string.Empty;
            string suffix = string.Empty;

            // Splits the last five characters off as the suffix and keeps the rest as baseId. For
            // example, a 12-character id gives a 7-character baseId and a 5-character suffix. Ids
            // of five characters or fewer leave both parts empty.
            if (linkId.Length > 5)
            {
                baseId = linkId.Substring(0, linkId.Length - 5);
                suffix = linkId.Substring(baseId.Length, 5);
            }

            if (!suffix.Equals(StringLookup.Get(-374803840)))
            {
                if (ValueConverter.ToText(row[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
                {
                    recordGateway.QueueLogEvent(ValueConverter.ToText(row[StringLookup.Get(-374851023)]), ValueConverter.ToText(row[StringLookup.Get(-374550112)]), ValueConverter.ToText(row[StringLookup.Get(-374597164)]), documentNo, documentType, ref writer);
                }
            }
            else if (ValueConverter.ToText(row[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
            {
                recordGateway.QueueAuditRecord(baseId, ValueConverter.ToText(row[StringLookup.Get(-374550112)]), ValueConverter.ToText(row[StringLookup.Get(-374597164)]), ValueConverter.ToText(row[StringLookup.Get(-374801493)]), documentNo, documentType, StringLookup.Get(-374582255), ref writer);
            }
        }
    }

    /// <summary>
    /// Fills the header controls from the first stored row, then loads links and detail rows. Saved
    /// is set only after all of that, because setting the controls raises change events and
    /// LoadDetails calls RecalculateTotals, and both reach MarkEdited, which would turn Saved back
    /// into Edit. A failed query or no matching row leaves the form as it was.
    /// </summary>
    private void LoadDocument(string documentNo)
    {
        dataAccess.Prepare(StringLookup.Get(-374803820));
        dataAccess.AddParameter(StringLookup.Get(-374598005), documentNo);

        DataTable header = null;
        int failed = dataAccess.Fill(detailTableName, ref header);
        if (failed > 0)
            return;

        if (header != null &&
            header.Rows.Count > 0)
        {
            txtDocumentNo.EditValue = ValueConverter.ToText(header.Rows[0][StringLookup.Get(-374597610)]);
            txtUser.EditValue = ValueConverter.ToText(header.Rows[0][StringLookup.Get(-374601691)]);
            cboLocation.EditValue = ValueConverter.ToText(header.Rows[0][StringLookup.Get(-374802751)]);
            dateDocument.EditValue = ValueConverter.ToDateValue(header.Rows[0][StringLookup.Get(-374600762)]);
            txtNote.EditValue = ValueConverter.ToText(header.Rows[0][StringLookup.Get(-374600856)]);
            txtTotal.EditValue = ValueConverter.ToDouble(header.Rows[0][StringLookup.Get(-374802824)]);
            lookupDivision.EditValue = ValueConverter.ToText(header.Rows[0][StringLookup.Get(-374449027)]);

            currentLocation = cboLocation.Text;

            LoadLinks(documentNo);
            LoadDetails(documentNo);

            editMode = ValueConverter.EditMode.Saved;
            ApplyEditMode();

            // Called directly with null arguments so that the picture, unit list, detail button
            // and item-code editability match whichever row is selected after loading.
            gridViewItems_SelectionChanged(null, null);
        }
    }

    /// <summary>
    /// Copies each stored row into a fresh item table with the loaded status value. It raises
    /// lastRowNumber to the largest sequence ExtractSequence finds in the row ids: ids with
    /// sequences 1, 2 and 5 leave it at 5, so the next new row gets 6. The grid is then rebound and
    /// the totals recomputed. A failed query returns before the table is rebuilt.
    /// </summary>
    private void LoadDetails(string documentNo)
    {
        DataTable rows = null;
        int rowNumber = 0;

        dataAccess.Prepare(StringLookup.Get(-374819391));
        dataAccess.AddParameter(StringLookup.Get(-374598005), documentNo);

        int failed = dataAccess.Fill(detailTableName, ref rows);
        if (failed > 0)
            return;

        CreateDetailTable();

        if (rows != null)
        {
            for (int i = 0; i < rows.Rows.Count; i++)
            {
                DataRow row = detailTable.NewRow();
                rowNumber = Convert.ToInt32(ValueConverter.ExtractSequence(ValueConverter.ToText(rows.Rows[i][StringLookup.Get(-374597164)])));

                row[StringLookup.Get(-374597164)] = ValueConverter.ToText(rows.Rows[i][StringLookup.Get(-374597164)]);
                row[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
                row[StringLookup.Get(-374521051)] = ValueConverter.ToText(rows.Rows[i][StringLookup.Get(-374521051)]);
                row[StringLookup.Get(-374572288)] = ValueConverter.ToText(rows.Rows[i][StringLookup.Get(-374572288)]);
                row[StringLookup.Get(-374597320)] = ValueConverter.ToInt(rows.Rows[i][StringLookup.Get(-374597320)]);
                row[StringLookup.Get(-374550112)] = ValueConverter.ToText(rows.Rows[i][StringLookup.Get(-374550112)]);
                row[StringLookup.Get(-374602098)] = ValueConverter.ToText(rows.Rows[i][StringLookup.Get(-374602098)]);
                row[StringLookup.Get(-374601142)] = ValueConverter.ToDouble(rows.Rows[i][StringLookup.Get(-374601142)]);
                row[StringLookup.Get(-374550140)] = ValueConverter.ToText(rows.Rows[i][StringLookup.Get(-374550140)]);
                row[StringLookup.Get(-374550213)] = ValueConverter.ToDouble(rows.Rows[i][StringLookup.Get(-374550213)]);
                row[StringLookup.Get(-374600381)] = ValueConverter.ToDouble(rows.Rows[i][StringLookup.Get(-374600381)]);
                row[StringLookup.Get(-374802452)] = ValueConverter.ToText(rows.Rows[i][StringLookup.Get(-374802452)]);
                row[StringLookup.Get(-374550727)] = ValueConverter.ToText(rows.Rows[i][StringLookup.Get(-374550727)]);
                detailTable.Rows.Add(row);

                if (rowNumber > lastRowNumber)
                    lastRowNumber = rowNumber;
            }
        }

        gridItems.DataSource = detailTable;
        RecalculateTotals();

        rows = null;
    }

    /// <summary>
    /// Builds linkTable from two stored sets. The first query is filtered by number and
    /// documentType. The second is filtered by number alone, and its link ids get the fixed suffix
    /// that QueueLinkCommands later looks for. Both sets take the loaded status and put the
    /// referenced item-row id into the row-id column. The table is recreated only after the first
    /// query succeeds, so a failure there keeps the previous link rows.
    /// </summary>
    private void LoadLinks(string documentNo)
    {
        dataAccess.Prepare(StringLookup.Get(-374804024));
        dataAccess.AddParameter(StringLookup.Get(-374598005), documentNo);
        dataAccess.AddParameter(StringLookup.Get(-374804126), documentType);

        DataTable links = null;
        int failed = dataAccess.Fill(StringLookup.Get(-374537635), ref links);
        if (failed > 0)
            return;

        CreateLinkTable();

        if (links != null)
        {
            for (int i = 0; i < links.Rows.Count; i++)
            {
                DataRow row = linkTable.NewRow();
                row[StringLookup.Get(-374597164)] = ValueConverter.ToText(links.Rows[i][StringLookup.Get(-374850337)]);
                row[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
                row[StringLookup.Get(-374550112)] = ValueConverter.ToText(links.Rows[i][StringLookup.Get(-374550112)]);
                row[StringLookup.Get(-374851023)] = ValueConverter.ToText(links.Rows[i][StringLookup.Get(-374851023)]);
                linkTable.Rows.Add(row);
            }
        }

        links = null;

        dataAccess.Prepare(StringLookup.Get(-374804108));
        dataAccess.AddParameter(StringLookup.Get(-374598005), documentNo);

        failed = dataAccess.Fill(StringLookup.Get(-374537635), ref links);
        if (failed > 0)
            return;

        if (links != null)
        {
            for (int i = 0; i < links.Rows.Count; i++)
            {
                DataRow row = linkTable.NewRow();
                row[StringLookup.Get(-374597164)] = ValueConverter.ToText(links.Rows[i][StringLookup.Get(-374850337)]);
                row[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
                row[StringLookup.Get(-374550112)] = ValueConverter.ToText(links.Rows[i][StringLookup.Get(-374550112)]);
                row[StringLookup.Get(-374851023)] = ValueConverter.ToText(links.Rows[i][StringLookup.Get(-374851023)]) + StringLookup.Get(-374803840);
                linkTable.Rows.Add(row);
            }
        }

        links = null;
    }

    /// <summary>
    /// confirm controls the messages and the yes/no prompt, and is also passed to CheckDelete;
    /// FormClosing passes false and the Delete button passes true. Stored documents need the delete
    /// permission. A status of 2 from ResolveStatusByKind or from CheckDelete stops the delete. In
    /// New mode the number is only released. For Edit or Saved a batch is built, and the form
    /// becomes Deleted only when Execute returns 0.
    /// </summary>
    private void DeleteDocument(bool confirm)
    {
        if (editMode == ValueConverter.EditMode.Edit ||
            editMode == ValueConverter.EditMode.Saved)
        {
            bool allowed = permissionChecker.Check(StringLookup.Get(-374819080), PermissionChecker.AccessLevel.Delete, true);
            if (!allowed)
                return;
        }

        string message = string.Empty;
        int result = 0;
        string documentNo = currentNumber;

        // A status of 2 for this number and type blocks deletion, and the explanatory message
        // appears only when confirm is true.
        if (recordGateway.ResolveStatusByKind(documentNo, documentType) == 2)
        {
            if (confirm)
            {
                message = string.Format(StringLookup.Get(-374804660), documentNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }

        ValueConverter.SetProgress(0);

        if (balanceCalculator.CheckDelete(documentNo, confirm) == 2)
            return;

        if (confirm)
        {
            if (editMode == ValueConverter.EditMode.New)
                message = string.Format(StringLookup.Get(-374804756), documentNo);
            else if (editMode == ValueConverter.EditMode.Edit ||
                     editMode == ValueConverter.EditMode.Saved)
                message = string.Format(StringLookup.Get(-374517687), documentNo);

            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
        }

        // New mode only hands the number back through referenceUpdater.Release and switches to
        // Deleted, which clears the form through ApplyEditMode.
        if (editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.SetProgress(50);
            referenceUpdater.Release(documentNo);

            editMode = ValueConverter.EditMode.Deleted;
            ApplyEditMode();

            ValueConverter.SetProgress(100);
            return;
        }

        if (editMode == ValueConverter.EditMode.Edit ||
            editMode == ValueConverter.EditMode.Saved)
        {
            RecordWriter writer = new RecordWriter();
            string errorText = string.Empty;

            ValueConverter.SetProgress(30);

            // Dependent records are queued first, then the negated postings from
            // QueueStockReversal, then the detail rows and finally the header, each matched on the
            // document number.
            recordGateway.BuildCommandBatch(documentNo, documentType, ref writer);
            recordGateway.QueueSimpleCommand(documentNo, documentType, StringLookup.Get(-374582215), ref writer);
            QueueStockReversal(documentNo, ref writer);

            ValueConverter.SetProgress(50);

            writer.Begin(RecordWriter.BatchKind.Delete, detailTableName);
            writer.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), documentNo, string.Empty);
            writer.Commit();

            ValueConverter.SetProgress(80);

            writer.Begin(RecordWriter.BatchKind.Delete, headerTableName);
            writer.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), documentNo, string.Empty);
            writer.Commit();

            result = writer.Execute(out errorText);
            writer = null;

            // On success the list forms refresh, the number is released, and Deleted mode clears
            // and locks the form.
            if (result == 0)
            {
                RefreshListForms();
                referenceUpdater.Release(documentNo);

                editMode = ValueConverter.EditMode.Deleted;
                ApplyEditMode();

                ValueConverter.SetProgress(100);
                return;
            }

            message = string.Format(StringLookup.Get(-374804796), documentNo);
            ErrorReporter.ShowTextDialog(message, errorText);
        }
    }

    /// <summary>
    /// Reads the stored rows of the document, using this query's own column names, and queues each
    /// row's quantity negated at currentLocation; a row of 6 units posts -6. A failed or empty
    /// query queues nothing.
    /// </summary>
    private void QueueStockReversal(string documentNo, ref RecordWriter writer)
    {
        dataAccess.Prepare(StringLookup.Get(-374804935));
        dataAccess.AddParameter(StringLookup.Get(-374598005), documentNo);

        DataTable rows = null;
        int failed = dataAccess.Fill(detailTableName, ref rows);
        if (failed > 0)
            return;

        if (rows == null)
            return;

        foreach (DataRow row in rows.Rows)
        {
            recordGateway.QueueStatusFlag(ValueConverter.ToText(row[StringLookup.Get(-374550543)]), currentLocation, ValueConverter.ToText(row[StringLookup.Get(-374550746)]), -1d * ValueConverter.ToDouble(row[StringLookup.Get(-374597274)]), ValueConverter.ToText(row[StringLookup.Get(-374572288)]), ref writer);
        }

        rows = null;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        ValueConverter.BeginWait();
        SaveDocument();
        ValueConverter.EndWait();
    }

    /// <summary>
    /// Needs the add permission, and refuses with a message while the current document is in New or
    /// Edit mode. Otherwise the form is reset, switched to New and given a fresh number, in that
    /// order.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
    {
        bool allowed = permissionChecker.Check(StringLookup.Get(-374819080), PermissionChecker.AccessLevel.Add, true);
        if (!allowed)
            return;

        if (editMode == ValueConverter.EditMode.Edit ||
            editMode == ValueConverter.EditMode.New)
        {
            string message = string.Format(StringLookup.Get(-374598408), txtDocumentNo.EditValue);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        ResetForm();
        editMode = ValueConverter.EditMode.New;
        ApplyEditMode();
        AssignNewNumber();
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        ValueConverter.BeginWait();
        DeleteDocument(true);
        ValueConverter.EndWait();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Works on the first selected row. When nothing is selected, the array index or ToString
    /// throws, the exception is caught, the code stays empty, and the method returns silently.
    /// After confirmation the grid row is deleted, its link rows are removed from linkTable by row
    /// id, the remaining rows are renumbered and the totals recomputed. SaveDocument's Edit path
    /// later treats the stored copy, now missing from the grid, as deleted.
    /// </summary>
    private void btnDeleteRow_Click(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string rowId = string.Empty;
        string message = string.Empty;

        string documentNo = this.txtDocumentNo.Text.Trim();

        try
        {
            rowHandle = gridViewItems.GetSelectedRows()[0];
            code = gridViewItems.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
            rowId = gridViewItems.GetRowCellValue(rowHandle, StringLookup.Get(-374597164)).ToString();
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
        {
            return;
        }

        // A result of 2 from SaveCodedEntry for this row blocks deletion, with a message naming
        // the code.
        if (recordGateway.SaveCodedEntry(documentNo, code, rowId, documentType) == 2)
        {
            message = string.Format(StringLookup.Get(-374805239), code);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        message = string.Format(StringLookup.Get(-374598552), code);
        if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            gridViewItems.DeleteRow(rowHandle);
            ValueConverter.RemoveRows(linkTable, rowId);
            ValueConverter.Renumber((DataTable)gridItems.DataSource);
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Opens EntryEditorForm for the selected row. It passes linkTable itself and the row quantity
    /// converted by FetchScaledValue for the row's unit. Rows without a code, or of the type value
    /// refused below, get a message instead. If the editor reports changes, MarkEdited puts a Saved
    /// document back into Edit.
    /// </summary>
    private void btnDetail_Click(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string type = string.Empty;
        string message = string.Empty;
        string rowId = string.Empty;
        string unit = string.Empty;
        double quantity = 0.0;
        double converted = 0.0;

        try
        {
            rowHandle = gridViewItems.GetSelectedRows()[0];
            code = gridViewItems.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
            rowId = gridViewItems.GetRowCellValue(rowHandle, StringLookup.Get(-374597164)).ToString();
            unit = gridViewItems.GetRowCellValue(rowHandle, StringLookup.Get(-374550140)).ToString();
            type = gridViewItems.GetRowCellValue(rowHandle, StringLookup.Get(-374521051)).ToString();
            quantity = (double)(gridViewItems.GetRowCellValue(rowHandle, StringLookup.Get(-374601142)));
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
        {
            message = string.Format(StringLookup.Get(-374805342));
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (type.Equals(StringLookup.Get(-374582079)))
        {
            message = string.Format(StringLookup.Get(-374805353));
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        converted = recordGateway.FetchScaledValue(code, unit, quantity);

        using (EntryEditorForm editor = new EntryEditorForm(code, rowId, null, converted, documentType, linkTable))
        {
            editor.ShowDialog();

            if (editor.HasChanges())
                MarkEdited();
        }
    }

    /// <summary>
    /// Keeps the side panel and buttons in step with the selected row. The item-code column is
    /// editable only on the new-item row, which has a negative handle. Pending totals are
    /// recomputed. btnDetail is enabled only for the type value that owns link rows. The picture,
    /// caption and unit list are then loaded for the row's code. With no selection or an empty
    /// code, btnDetail is disabled and the method stops.
    /// </summary>
    private void gridViewItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string type = string.Empty;

        try
        {
            rowHandle = gridViewItems.GetSelectedRows()[0];
            code = gridViewItems.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
            type = gridViewItems.GetRowCellValue(rowHandle, StringLookup.Get(-374521051)).ToString();
        }
        catch (Exception)
        {
        }

        if (rowHandle < 0)
            colItemCode.OptionsColumn.AllowEdit = true;
        else
            colItemCode.OptionsColumn.AllowEdit = false;

        if (needsRecalc)
        {
            RecalculateTotals();
            needsRecalc = false;
        }

        if (code.Equals(string.Empty))
        {
            btnDetail.Enabled = false;
            return;
        }

        if (type.Equals(StringLookup.Get(-374582255)))
            btnDetail.Enabled = true;
        else
            btnDetail.Enabled = false;
        // Reached only for a row that has a code, so that code is locked whatever the handle check
        // above decided.
        colItemCode.OptionsColumn.AllowEdit = false;

        recordGateway.LoadImageAndCaption(code, pictureItem, lblItemCaption);
        allocationEngine.LoadItemUnits(repositoryUnit, code);
    }

    /// <summary>
    /// Handles a committed cell value by column. A new item code fills the row from itemContext,
    /// which ValidatingEditor filled. A quantity or price change recomputes the row total from
    /// absolute values, and a remark change only updates the status. Except for newly added rows,
    /// an edited row gets the changed status so that SaveDocument updates it. Totals are recomputed
    /// and needsRecalc is set for one more pass.
    /// </summary>
    private void gridViewItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        object value = e.Value;

        double quantity = 0.0;
        double price = 0.0;
        double total = 0.0;

        string code = string.Empty;
        string name = string.Empty;
        string unit = string.Empty;
        string type = string.Empty;
        string category = string.Empty;
        string extra = string.Empty;

        string status = string.Empty;
        int number = 0;
        int existingNumber = -1;

        try
        {
            // The status is read before any branch writes to the row, so the checks below see the
            // value it had before this change.
            status = gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597339)).ToString();
        }
        catch (Exception)
        {
        }

        if (e.Column.FieldName.Equals(StringLookup.Get(-374550112)))
        {
            code = itemContext.GetItemCode();
            name = itemContext.GetItemName();
            unit = itemContext.GetUnit();
            type = itemContext.GetItemType();
            category = itemContext.GetCategory();
            extra = itemContext.GetNote();
            itemContext.Reset();

            // number starts from RowCount(detailTable) and is incremented for a new row before it
            // becomes that row's number column.
            number = ValueConverter.RowCount(detailTable);

            quantity = 1.0;

            // If the quantity cell cannot be converted, the defaults quantity 1.0 and
            // existingNumber -1 remain. Any existingNumber of 0 or less is treated as a new row.
            try
            {
                quantity = Convert.ToDouble(gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142)));
                existingNumber = Convert.ToInt32(gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597320)));
            }
            catch (Exception)
            {
            }

            // The unit price for the looked-up unit is fetched once with a factor of 1.0 and used
            // in both branches below.
            price = recordGateway.FetchConvertedAmount(code, unit, AppSettings.UserId, 1.0);
            string rowId = string.Empty;
            if (existingNumber <= 0)
            {
                lastRowNumber++;
                number++;

                // The new row id joins the number box text, the user, the current tick count and
                // the incremented lastRowNumber with one separator string. For example, with
                // lastRowNumber at 5 the id ends with the separator followed by 6.
                rowId = txtDocumentNo.Text + StringLookup.Get(-374586280) + txtUser.Text + StringLookup.Get(-374586280) + DateTime.Now.Ticks.ToString() + StringLookup.Get(-374586280) + lastRowNumber.ToString();

                // Only an empty status receives the newly-added value, so recoding a row that
                // already has a status keeps it.
                if (status.Equals(string.Empty))
                    gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597890));

                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597164), rowId);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597320), number);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374602098), name);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550140), unit);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), quantity);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521051), type);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), price);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374572288), category);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550727), extra);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802452), string.Empty);

                colItemCode.OptionsColumn.AllowEdit = false;
            }
            else
            {
                // A row that already has a number keeps its id and number; only the cells that
                // come from the item are replaced.
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374602098), name);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550140), unit);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), quantity);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521051), type);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), price);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374572288), category);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550727), extra);
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802452), string.Empty);
            }

            // The unit list editor is reloaded for the new code.
            allocationEngine.LoadItemUnits(repositoryUnit, code);
        }
        else if (e.Column.FieldName.Equals(StringLookup.Get(-374802452)))
        {
            try
            {
                if (!status.Equals(StringLookup.Get(-374597890)))
                    gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringLookup.Get(-374601142)))
        {
            // Total is the absolute quantity times the price; for example, -3 at a price of 2.5
            // gives 7.5. Conversion errors are swallowed, which leaves the row as it was.
            try
            {
                price = Convert.ToDouble(gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550213)));
                quantity = Math.Abs(Convert.ToDouble(value));

                total = quantity * price;
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374600381), total);

                if (!status.Equals(StringLookup.Get(-374597890)))
                    gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringLookup.Get(-374550213)))
        {
            try
            {
                // Here both factors are taken as absolute values, so a price of -4 with a quantity
                // of 2 gives a total of 8.
                price = Math.Abs(Convert.ToDouble(value));
                quantity = Math.Abs(Convert.ToDouble(gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142))));

                total = quantity * price;
                gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374600381), total);
                if (!status.Equals(StringLookup.Get(-374597890)))
                    gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
            }
            catch (Exception)
            {
            }
        }

        RecalculateTotals();

        // needsRecalc makes the next SelectionChanged or gridItems_Leave recompute the totals once
        // more.
        needsRecalc = true;
    }

    /// <summary>
    /// While the unit cell is being changed, the price is fetched again for the new unit and
    /// written at once, so the price follows the unit before the edit is committed. Rows without a
    /// code are ignored. The column comes from the focused column, not from the event.
    /// </summary>
    private void gridViewItems_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        string column = string.Empty;
        double price = 0.0;

        try
        {
            code = Convert.ToString(gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
            column = gridViewItems.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
            return;

        if (column.Equals(StringLookup.Get(-374550140)))
        {
            // The new unit comes from the event value; during CellValueChanging the cell still
            // holds the old one.
            unit = e.Value.ToString();
            price = recordGateway.FetchConvertedAmount(code, unit, AppSettings.UserId, 1.0);
            gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), price);
        }
    }

    /// <summary>
    /// Runs when a row is committed. An empty code sends a key string and rejects the row. For rows
    /// of the link-owning type, the quantity is floored and, on a new row, EntryEditorForm opens
    /// with the converted quantity and linkTable. The quantity is then stored as an absolute value,
    /// and isNewRow is cleared.
    /// </summary>
    private void gridViewItems_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        double quantity = 0.0;
        string code = string.Empty;
        double converted = 0.0;
        string type = string.Empty;
        string unit = string.Empty;
        string rowId = string.Empty;

        try
        {
            quantity = Convert.ToDouble(gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142)));
            type = Convert.ToString(gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521051)));
            code = Convert.ToString(gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
            unit = Convert.ToString(gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550140)));
            rowId = Convert.ToString(gridViewItems.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597164)));
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
        {
            SendKeys.Send(StringLookup.Get(-374598566));
            e.Valid = false;
        }

        if (type.Equals(StringLookup.Get(-374582255)))
        {
            // Floors quantities of the link-owning type, so 2.7 becomes 2 before the absolute
            // value is taken below.
            quantity = Math.Floor(quantity);

            if (isNewRow)
            {
                converted = recordGateway.FetchScaledValue(code, unit, quantity);
                using (EntryEditorForm editor = new EntryEditorForm(code, rowId, null, converted, documentType, linkTable))
                {
                    editor.ShowDialog();
                }
            }
        }

        // Negative quantities are stored as positive values: -4 becomes 4.
        quantity = Math.Abs(quantity);

        gridViewItems.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), quantity);

        SetDetailReadOnly(true);
        if (e.RowHandle < 0)
        {
            colItemCode.OptionsColumn.AllowEdit = true;
        }

        isNewRow = false;
    }

    /// <summary>
    /// Checks typed item codes before they reach the cell. Empty input is accepted.
    /// LoadRecordDetails resolves the input and fills the picture and caption. A result of 0 or 1
    /// means the item was found: its details go into itemContext for CellValueChanged, and the cell
    /// value becomes the resolved code, which may differ from what was typed. Any other result
    /// clears the value and rejects the edit.
    /// </summary>
    private void gridViewItems_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string column = string.Empty;
        double price = 0.0;
        string code = string.Empty;
        string barcode = string.Empty;
        string name = string.Empty;
        string unit = string.Empty;
        string type = string.Empty;
        string input = string.Empty;
        string category = string.Empty;
        string note = string.Empty;

        try
        {
            column = gridViewItems.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }

        if (column.Equals(StringLookup.Get(-374550112)))
        {
            try
            {
                input = e.Value.ToString().Trim();
            }
            catch (Exception)
            {
            }
            if (input.Equals(string.Empty))
                return;

            // Codes are accepted only on the new-item row that InitNewRow flagged; an edit on an
            // existing row is rejected with NewRowOnlyMessage.
            if (!isNewRow)
            {
                e.ErrorText = ValueConverter.NewRowOnlyMessage;
                e.Valid = false;
                return;
            }

            int found = recordGateway.LoadRecordDetails(input, pictureItem, lblItemCaption, ref code, ref barcode, ref name, ref unit, ref price, ref type, ref category, ref note);
            if (found == 0 || found == 1)
            {
                itemContext.SetItemCode(code);
                itemContext.SetBarcode(barcode);
                itemContext.SetItemName(name);
                itemContext.SetUnit(unit);
                itemContext.SetItemType(type);
                itemContext.SetPrice(price);
                itemContext.SetCategory(category);
                itemContext.SetNote(note);

                // Both found results store the resolved code rather than the raw input.
                if (found == 0)
                {
                    e.Value = code;
                }
                else
                {
                    e.Value = code;
                }
            }
            else
            {
                SendKeys.Send(StringLookup.Get(-374598566));
                SendKeys.Send(StringLookup.Get(-374598566));
                e.ErrorText = ValueConverter.ItemNotFoundMessage;
                e.Value = null;
                e.Valid = false;
            }
        }
    }

    /// <summary>
    /// Ticks every 1000 ms, as set in InitializeComponent, and shows the current time in the given
    /// format.
    /// </summary>
    private void timerClock_Tick(object sender, EventArgs e)
    {
        txtTime.Text = DateTime.Now.ToString(StringLookup.Get(-374598738));
    }

    /// <summary>
    /// Closing is blocked while link counts do not match. In New or Edit mode the user chooses: Yes
    /// saves and keeps the form open, Cancel keeps it open, and No closes. For a New document, No
    /// also calls DeleteDocument(false) to release the number without prompts.
    /// </summary>
    private void RecordEntryForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        int result = ValidateSerials();
        if (result == 1)
        {
            e.Cancel = true;
            return;
        }

        if (editMode == ValueConverter.EditMode.Edit ||
            editMode == ValueConverter.EditMode.New)
        {
            string message = string.Format(StringLookup.Get(-374598721), txtDocumentNo.EditValue);

            DialogResult answer = MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                // The close is cancelled even after saving, so the form stays open and the user
                // closes it again; if the save succeeded, the form is then in Saved mode and this
                // prompt is skipped.
                SaveDocument();

                e.Cancel = true;
                return;
            }
            else if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (answer == DialogResult.No)
            {
                if (editMode == ValueConverter.EditMode.New)
                    DeleteDocument(false);
            }
        }

        ValueConverter.SetStatus(ValueConverter.StatusReady);
    }

    /// <summary>
    /// Opens ItemPickerForm for the number as shown, and disposes it explicitly once it closes.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e)
    {
        string documentNo = this.txtDocumentNo.Text.Trim();

        ItemPickerForm picker = new ItemPickerForm(documentNo, documentType);
        picker.ShowDialog();
        picker.Dispose();
    }

    /// <summary>
    /// Header change handlers only call MarkEdited, so editing any header field enables Save again
    /// on a saved document.
    /// </summary>
    private void txtDocumentNo_EditValueChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }

    private void dateDocument_EditValueChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }

    private void txtNote_EditValueChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }

    private void cboLocation_SelectedIndexChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }

    private void lookupDivision_EditValueChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }

    /// <summary>
    /// Form-level shortcuts: F9 New, F11 Save, F12 Delete, Ctrl+P Print and Ctrl+End Close, each
    /// only when its button is enabled. PageDown moves focus to the grid, or from the grid to
    /// btnDeleteRow, and PageUp moves it to the number box. Return also sends a key string. While
    /// the grid has focus, KeyPreview is off and gridItems_KeyDown forwards keys here.
    /// </summary>
    private void RecordEntryForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringLookup.Get(-374573042));
        }

        switch (e.KeyCode)
        {
            case Keys.F9:
                if (btnNew.Enabled == true)
                    btnNew_Click(null, null);
                break;
            case Keys.F11:
                e.Handled = true;
                if (btnSave.Enabled == true)
                    btnSave_Click(null, null);
                break;
            case Keys.F12:
                e.Handled = true;
                if (btnDelete.Enabled == true)
                    btnDelete_Click(null, null);
                break;
            case Keys.P:
                if ((e.Control) && (btnPrint.Enabled == true))
                {
                    btnPrint_Click(null, null);
                }
                break;
            case Keys.End:
                if (e.Control)
                    btnClose_Click(null, null);
                break;
            case Keys.PageDown:
                if (!gridItems.Focused)
                    gridItems.Focus();
                else
                    btnDeleteRow.Focus();
                break;
            case Keys.PageUp:
                txtDocumentNo.Focus();
                break;
        }
    }

    /// <summary>
    /// Delete removes the selected row through btnDeleteRow_Click. Other keys are forwarded to the
    /// form handler, because KeyPreview is off while the grid has focus.
    /// </summary>
    private void gridItems_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            btnDeleteRow_Click(null, null);
        }
        else
        {
            RecordEntryForm_KeyDown(sender, e);
        }
    }

    private void txtDocumentNo_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.StatusNumberHint);
    }

    private void dateDocument_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.StatusDateHint);
    }

    /// <summary>
    /// KeyPreview is turned off so keys reach the grid first; gridItems_Leave turns it back on.
    /// </summary>
    private void gridItems_Enter(object sender, EventArgs e)
    {
        this.KeyPreview = false;
        ValueConverter.SetStatus(ValueConverter.StatusGridHint);
    }

    /// <summary>
    /// Leaving the grid restores KeyPreview and recomputes totals once if a cell changed since the
    /// last pass.
    /// </summary>
    private void gridItems_Leave(object sender, EventArgs e)
    {
        this.KeyPreview = true;
        if (needsRecalc)
        {
            RecalculateTotals();
            needsRecalc = false;
        }
    }

    private void btnDeleteRow_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.StatusButtonHint);
    }

    private void btnDetail_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.StatusButtonHint);
    }

    /// <summary>
    /// The division list is reloaded every time the lookup is entered.
    /// </summary>
    private void lookupDivision_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.StatusButtonHint);
        configReader.LoadLookup(lookupDivision, string.Empty);
    }

    private void btnNew_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(string.Empty);
    }

    private void btnSave_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(string.Empty);
    }

    private void btnDelete_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(string.Empty);
    }

    private void btnPrint_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(string.Empty);
    }

    private void btnClose_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(string.Empty);
    }

    private void txtNote_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.StatusNoteHint);
    }

    /// <summary>
    /// NoAction stops the grid from showing its own message for a rejected row.
    /// </summary>
    private void gridViewItems_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    /// <summary>
    /// Marks that the new-item row, which has a negative handle, is being filled, which
    /// ValidatingEditor requires before it accepts item codes. A non-negative handle clears the
    /// flag.
    /// </summary>
    private void gridViewItems_InitNewRow(object sender, InitNewRowEventArgs e)
    {
        string column = string.Empty;
        column = gridViewItems.FocusedColumn.FieldName;

        if (e.RowHandle < 0)
        {
            if (!isNewRow)
            {
                if (column.Equals(StringLookup.Get(-374550112)))
                    SetDetailReadOnly(false);

                isNewRow = true;
            }
        }
        else
            isNewRow = false;
    }

    private void gridViewItems_RowUpdated(object sender, RowObjectEventArgs e)
    {
        RecalculateTotals();
    }

    /// <summary>
    /// Suppresses the grid's context menu entirely.
    /// </summary>
    private void gridViewItems_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// The item-code column is editable only on the new-item row; existing rows keep their code.
    /// </summary>
    private void gridViewItems_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            colItemCode.OptionsColumn.AllowEdit = true;
        }
        else
        {
            colItemCode.OptionsColumn.AllowEdit = false;
        }
    }

    /// <summary>
    /// Corrects signs whenever the grid asks for a cell's editor. A quantity of 0 or less becomes
    /// its absolute value, with 0 replaced by 1, so -2 becomes 2 and 0 becomes 1. A negative value
    /// in the price column or the other listed column is made positive. Null and DBNull cells are
    /// left alone.
    /// </summary>
    private void gridViewItems_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        string column = e.Column.FieldName;
        double quantity;
        double amount;

        object cellValue = e.CellValue;

        int rowHandle = e.RowHandle;

        if (cellValue == null)
            return;

        if (cellValue == DBNull.Value)
            return;

        if (column.Equals(StringLookup.Get(-374601142)))
        {
            quantity = 0.0;
            quantity = Convert.ToDouble(cellValue);
            if (quantity <= 0)
            {
                quantity = Math.Abs(quantity);
                if (quantity == 0)
                {
                    quantity = 1.0;
                }

                gridViewItems.SetRowCellValue(rowHandle, column, quantity);
            }
        }
        else if (column.Equals(StringLookup.Get(-374550213)) || column.Equals(StringLookup.Get(-374521268)))
        {
            amount = 0.0;
            amount = Convert.ToDouble(cellValue);
            if (amount < 0)
            {
                amount = Math.Abs(amount);
                gridViewItems.SetRowCellValue(rowHandle, column, amount);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// Creates and lays out the controls and wires every handler above to its event. The grid
    /// columns bind by FieldName to the item table's columns. The new-item row sits at the bottom,
    /// multi-select is on, the clock timer ticks every 1000 ms, the number box accepts at most 46
    /// characters, and KeyPreview starts on.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordEntryForm));
        this.btnDetail = new SimpleButton();
        this.txtUser = new TextEdit();
        this.pictureItem = new PictureEdit();
        this.btnDeleteRow = new SimpleButton();
        this.txtBranch = new TextEdit();
        this.txtTime = new TextEdit();
        this.dateDocument = new DateEdit();
        this.txtDocumentNo = new TextEdit();
        this.gridItems = new GridControl();
        this.gridViewItems = new GridView();
        this.colRowId = new GridColumn();
        this.colRowStatus = new GridColumn();
        this.colItemType = new GridColumn();
        this.colCategory = new GridColumn();
        this.colNumber = new GridColumn();
        this.colItemCode = new GridColumn();
        this.repositoryItemCode = new RepositoryItemTextEdit();
        this.colItemName = new GridColumn();
        this.colExtra = new GridColumn();
        this.colRemark = new GridColumn();
        this.colQuantity = new GridColumn();
        this.repositoryQuantity = new RepositoryItemTextEdit();
        this.colUnit = new GridColumn();
        this.repositoryUnit = new RepositoryItemComboBox();
        this.colPrice = new GridColumn();
        this.repositoryPrice = new RepositoryItemTextEdit();
        this.colTotal = new GridColumn();
        this.repositoryTotal = new RepositoryItemTextEdit();
        this.panelButtons = new PanelControl();
        this.btnNew = new SimpleButton();
        this.btnPrint = new SimpleButton();
        this.btnDelete = new SimpleButton();
        this.panelClose = new System.Windows.Forms.Panel();
        this.btnClose = new SimpleButton();
        this.btnSave = new SimpleButton();
        this.gridView2 = new GridView();
        this.gridView3 = new GridView();
        this.timerClock = new System.Windows.Forms.Timer(this.components);
        this.panelBottom = new System.Windows.Forms.Panel();
        this.panelTotals = new System.Windows.Forms.Panel();
        this.txtQuantityTotal = new TextEdit();
        this.lblTotal = new LabelControl();
        this.txtTotal = new TextEdit();
        this.txtNote = new TextEdit();
        this.lblNote = new LabelControl();
        this.panelHeader = new System.Windows.Forms.Panel();
        this.lblDivision = new LabelControl();
        this.lookupDivision = new LookUpEdit();
        this.lblLocation = new LabelControl();
        this.cboLocation = new ComboBoxEdit();
        this.lblDate = new LabelControl();
        this.lblDocumentNo = new LabelControl();
        this.panelInfo = new System.Windows.Forms.Panel();
        this.lblUser = new LabelControl();
        this.lblBranch = new LabelControl();
        this.lblTime = new LabelControl();
        this.panelPicture = new System.Windows.Forms.Panel();
        this.lblItemCaption = new LabelControl();
        ((ISupportInitialize)(this.txtUser.Properties)).BeginInit();
        ((ISupportInitialize)(this.pictureItem.Properties)).BeginInit();
        ((ISupportInitialize)(this.txtBranch.Properties)).BeginInit();
        ((ISupportInitialize)(this.txtTime.Properties)).BeginInit();
        ((ISupportInitialize)(this.dateDocument.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.dateDocument.Properties)).BeginInit();
        ((ISupportInitialize)(this.txtDocumentNo.Properties)).BeginInit();
        ((ISupportInitialize)(this.gridItems)).BeginInit();
        ((ISupportInitialize)(this.gridViewItems)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemCode)).BeginInit();
        ((ISupportInitialize)(this.repositoryQuantity)).BeginInit();
        ((ISupportInitialize)(this.repositoryUnit)).BeginInit();
        ((ISupportInitialize)(this.repositoryPrice)).BeginInit();
        ((ISupportInitialize)(this.repositoryTotal)).BeginInit();
        ((ISupportInitialize)(this.panelButtons)).BeginInit();
        this.panelButtons.SuspendLayout();
        this.panelClose.SuspendLayout();
        ((ISupportInitialize)(this.gridView2)).BeginInit();
        ((ISupportInitialize)(this.gridView3)).BeginInit();
        this.panelBottom.SuspendLayout();
        this.panelTotals.SuspendLayout();
        ((ISupportInitialize)(this.txtQuantityTotal.Properties)).BeginInit();
        ((ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
        ((ISupportInitialize)(this.txtNote.Properties)).BeginInit();
        this.panelHeader.SuspendLayout();
        ((ISupportInitialize)(this.lookupDivision.Properties)).BeginInit();
        ((ISupportInitialize)(this.cboLocation.Properties)).BeginInit();
        this.panelInfo.SuspendLayout();
        this.panelPicture.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnDetail
        // 
        this.btnDetail.Location = new Point(90, 6);
        this.btnDetail.Name = StringLookup.Get(-374805908);
        this.btnDetail.Size = new Size(81, 23);
        this.btnDetail.TabIndex = 1;
        this.btnDetail.TabStop = false;
        this.btnDetail.Text = StringLookup.Get(-374411595);
        this.btnDetail.Click += new EventHandler(this.btnDetail_Click);
        this.btnDetail.Enter += new EventHandler(this.btnDetail_Enter);
        // 
        // txtUser
        // 
        this.txtUser.Enabled = false;
        this.txtUser.Location = new Point(62, 55);
        this.txtUser.Name = StringLookup.Get(-374599294);
        this.txtUser.Size = new Size(63, 20);
        this.txtUser.TabIndex = 1;
        // 
        // pictureItem
        // 
        this.pictureItem.Location = new Point(6, 6);
        this.pictureItem.Name = StringLookup.Get(-374511737);
        this.pictureItem.Properties.NullText = StringLookup.Get(-374511719);
        this.pictureItem.Properties.PictureAlignment = ContentAlignment.TopLeft;
        this.pictureItem.Properties.ReadOnly = true;
        this.pictureItem.Properties.SizeMode = PictureSizeMode.Stretch;
        this.pictureItem.Size = new Size(115, 104);
        this.pictureItem.TabIndex = 0;
        // 
        // btnDeleteRow
        // 
        this.btnDeleteRow.Location = new Point(5, 6);
        this.btnDeleteRow.Name = StringLookup.Get(-374598716);
        this.btnDeleteRow.Size = new Size(81, 23);
        this.btnDeleteRow.TabIndex = 0;
        this.btnDeleteRow.TabStop = false;
        this.btnDeleteRow.Text = StringLookup.Get(-374598865);
        this.btnDeleteRow.Click += new EventHandler(this.btnDeleteRow_Click);
        this.btnDeleteRow.Enter += new EventHandler(this.btnDeleteRow_Enter);
        // 
        // txtBranch
        // 
        this.txtBranch.Enabled = false;
        this.txtBranch.Location = new Point(62, 32);
        this.txtBranch.Name = StringLookup.Get(-374598852);
        this.txtBranch.Size = new Size(63, 20);
        this.txtBranch.TabIndex = 22;
        // 
        // txtTime
        // 
        this.txtTime.Enabled = false;
        this.txtTime.Location = new Point(62, 9);
        this.txtTime.Name = StringLookup.Get(-374598864);
        this.txtTime.Size = new Size(63, 20);
        this.txtTime.TabIndex = 21;
        // 
        // dateDocument
        // 
        this.dateDocument.EditValue = null;
        this.dateDocument.Location = new Point(82, 32);
        this.dateDocument.Name = StringLookup.Get(-374599362);
        this.dateDocument.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dateDocument.Properties.ValidateOnEnterKey = true;
        this.dateDocument.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.dateDocument.Size = new Size(129, 20);
        this.dateDocument.TabIndex = 2;
        this.dateDocument.EditValueChanged += new EventHandler(this.dateDocument_EditValueChanged);
        this.dateDocument.Enter += new EventHandler(this.dateDocument_Enter);
        // 
        // txtDocumentNo
        // 
        this.txtDocumentNo.Location = new Point(82, 9);
        this.txtDocumentNo.Name = StringLookup.Get(-374599215);
        this.txtDocumentNo.Properties.MaxLength = 46;
        this.txtDocumentNo.Properties.ValidateOnEnterKey = true;
        this.txtDocumentNo.Size = new Size(129, 20);
        this.txtDocumentNo.TabIndex = 0;
        this.txtDocumentNo.EditValueChanged += new EventHandler(this.txtDocumentNo_EditValueChanged);
        this.txtDocumentNo.Enter += new EventHandler(this.txtDocumentNo_Enter);
        // 
        // gridItems
        // 
        this.gridItems.Dock = DockStyle.Fill;
        this.gridItems.Location = new Point(0, 83);
        this.gridItems.MainView = this.gridViewItems;
        this.gridItems.Name = StringLookup.Get(-374599410);
        this.gridItems.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryQuantity,
            this.repositoryUnit,
            this.repositoryItemCode,
            this.repositoryPrice,
            this.repositoryTotal});
        this.gridItems.Size = new Size(649, 266);
        this.gridItems.TabIndex = 1;
        this.gridItems.ViewCollection.AddRange(new BaseView[] {
            this.gridViewItems});
        this.gridItems.Enter += new EventHandler(this.gridItems_Enter);
        this.gridItems.KeyDown += new KeyEventHandler(this.gridItems_KeyDown);
        this.gridItems.Leave += new EventHandler(this.gridItems_Leave);
        // 
        // gridViewItems
        // 
        this.gridViewItems.Columns.AddRange(new GridColumn[] {
            this.colRowId,
            this.colRowStatus,
            this.colItemType,
            this.colCategory,
            this.colNumber,
            this.colItemCode,
            this.colItemName,
            this.colExtra,
            this.colRemark,
            this.colQuantity,
            this.colUnit,
            this.colPrice,
            this.colTotal});
        this.gridViewItems.GridControl = this.gridItems;
        this.gridViewItems.Name = StringLookup.Get(-374599423);
        this.gridViewItems.OptionsNavigation.AutoMoveRowFocus = false;
        this.gridViewItems.OptionsNavigation.UseTabKey = false;
        this.gridViewItems.OptionsSelection.MultiSelect = true;
        this.gridViewItems.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        this.gridViewItems.OptionsView.ShowGroupPanel = false;
        this.gridViewItems.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gridViewItems_CustomRowCellEdit);
        this.gridViewItems.PopupMenuShowing += new PopupMenuShowingEventHandler(this.gridViewItems_PopupMenuShowing);
        this.gridViewItems.SelectionChanged += new SelectionChangedEventHandler(this.gridViewItems_SelectionChanged);
        this.gridViewItems.InitNewRow += new InitNewRowEventHandler(this.gridViewItems_InitNewRow);
        this.gridViewItems.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridViewItems_FocusedRowChanged);
        this.gridViewItems.CellValueChanged += new CellValueChangedEventHandler(this.gridViewItems_CellValueChanged);
        this.gridViewItems.CellValueChanging += new CellValueChangedEventHandler(this.gridViewItems_CellValueChanging);
        this.gridViewItems.InvalidRowException += new InvalidRowExceptionEventHandler(this.gridViewItems_InvalidRowException);
        this.gridViewItems.ValidateRow += new ValidateRowEventHandler(this.gridViewItems_ValidateRow);
        this.gridViewItems.RowUpdated += new RowObjectEventHandler(this.gridViewItems_RowUpdated);
        this.gridViewItems.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.gridViewItems_ValidatingEditor);
        // 
        // colRowId
        // 
        this.colRowId.Caption = StringLookup.Get(-374599405);
        this.colRowId.FieldName = StringLookup.Get(-374597164);
        this.colRowId.Name = StringLookup.Get(-374599325);
        this.colRowId.Width = 32;
        // 
        // colRowStatus
        // 
        this.colRowStatus.Caption = StringLookup.Get(-374599311);
        this.colRowStatus.FieldName = StringLookup.Get(-374597339);
        this.colRowStatus.Name = StringLookup.Get(-374599358);
        this.colRowStatus.Width = 30;
        // 
        // colItemType
        // 
        this.colItemType.Caption = StringLookup.Get(-374521051);
        this.colItemType.FieldName = StringLookup.Get(-374521051);
        this.colItemType.Name = StringLookup.Get(-374806055);
        // 
        // colCategory
        // 
        this.colCategory.Caption = StringLookup.Get(-374572288);
        this.colCategory.FieldName = StringLookup.Get(-374572288);
        this.colCategory.Name = StringLookup.Get(-374806231);
        // 
        // colNumber
        // 
        this.colNumber.AppearanceHeader.Options.UseTextOptions = true;
        this.colNumber.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colNumber.Caption = StringLookup.Get(-374599342);
        this.colNumber.FieldName = StringLookup.Get(-374597320);
        this.colNumber.Name = StringLookup.Get(-374599511);
        this.colNumber.OptionsColumn.AllowEdit = false;
        this.colNumber.OptionsColumn.AllowFocus = false;
        this.colNumber.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colNumber.OptionsColumn.ReadOnly = true;
        this.colNumber.OptionsFilter.AllowAutoFilter = false;
        this.colNumber.OptionsFilter.AllowFilter = false;
        this.colNumber.Visible = true;
        this.colNumber.VisibleIndex = 0;
        this.colNumber.Width = 20;
        // 
        // colItemCode
        // 
        this.colItemCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colItemCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colItemCode.Caption = StringLookup.Get(-374539331);
        this.colItemCode.ColumnEdit = this.repositoryItemCode;
        this.colItemCode.FieldName = StringLookup.Get(-374550112);
        this.colItemCode.Name = StringLookup.Get(-374539379);
        this.colItemCode.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colItemCode.OptionsFilter.AllowAutoFilter = false;
        this.colItemCode.OptionsFilter.AllowFilter = false;
        this.colItemCode.Visible = true;
        this.colItemCode.VisibleIndex = 1;
        this.colItemCode.Width = 68;
        // 
        // repositoryItemCode
        // 
        this.repositoryItemCode.AutoHeight = false;
        this.repositoryItemCode.Name = StringLookup.Get(-374806213);
        // 
        // colItemName
        // 
        this.colItemName.AppearanceHeader.Options.UseTextOptions = true;
        this.colItemName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colItemName.Caption = StringLookup.Get(-374600856);
        this.colItemName.FieldName = StringLookup.Get(-374602098);
        this.colItemName.Name = StringLookup.Get(-374600841);
        this.colItemName.OptionsColumn.AllowEdit = false;
        this.colItemName.OptionsColumn.AllowFocus = false;
        this.colItemName.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colItemName.OptionsColumn.ReadOnly = true;
        this.colItemName.OptionsFilter.AllowAutoFilter = false;
        this.colItemName.OptionsFilter.AllowFilter = false;
        this.colItemName.Visible = true;
        this.colItemName.VisibleIndex = 2;
        this.colItemName.Width = 149;
        // 
        // colExtra
        // 
        this.colExtra.AppearanceHeader.Options.UseTextOptions = true;
        this.colExtra.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colExtra.Caption = StringLookup.Get(-374550037);
        this.colExtra.FieldName = StringLookup.Get(-374550727);
        this.colExtra.Name = StringLookup.Get(-374539292);
        this.colExtra.OptionsColumn.AllowEdit = false;
        this.colExtra.OptionsColumn.AllowFocus = false;
        this.colExtra.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colExtra.OptionsFilter.AllowAutoFilter = false;
        this.colExtra.OptionsFilter.AllowFilter = false;
        this.colExtra.Visible = true;
        this.colExtra.VisibleIndex = 3;
        this.colExtra.Width = 50;
        // 
        // colRemark
        // 
        this.colRemark.AppearanceHeader.Options.UseTextOptions = true;
        this.colRemark.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colRemark.Caption = StringLookup.Get(-374498608);
        this.colRemark.FieldName = StringLookup.Get(-374802452);
        this.colRemark.Name = StringLookup.Get(-374498779);
        this.colRemark.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colRemark.OptionsFilter.AllowAutoFilter = false;
        this.colRemark.OptionsFilter.AllowFilter = false;
        this.colRemark.Visible = true;
        this.colRemark.VisibleIndex = 4;
        this.colRemark.Width = 50;
        // 
        // colQuantity
        // 
        this.colQuantity.AppearanceHeader.Options.UseTextOptions = true;
        this.colQuantity.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colQuantity.Caption = StringLookup.Get(-374601142);
        this.colQuantity.ColumnEdit = this.repositoryQuantity;
        this.colQuantity.DisplayFormat.FormatString = StringLookup.Get(-374582079);
        this.colQuantity.DisplayFormat.FormatType = FormatType.Numeric;
        this.colQuantity.FieldName = StringLookup.Get(-374601142);
        this.colQuantity.Name = StringLookup.Get(-374539278);
        this.colQuantity.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colQuantity.OptionsFilter.AllowAutoFilter = false;
        this.colQuantity.OptionsFilter.AllowFilter = false;
        this.colQuantity.Visible = true;
        this.colQuantity.VisibleIndex = 5;
        this.colQuantity.Width = 52;
        // 
        // repositoryQuantity
        // 
        this.repositoryQuantity.AutoHeight = false;
        this.repositoryQuantity.Mask.EditMask = StringLookup.Get(-374582079);
        this.repositoryQuantity.Mask.MaskType = MaskType.Numeric;
        this.repositoryQuantity.Name = StringLookup.Get(-374806158);
        // 
        // colUnit
        // 
        this.colUnit.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnit.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colUnit.Caption = StringLookup.Get(-374550140);
        this.colUnit.ColumnEdit = this.repositoryUnit;
        this.colUnit.FieldName = StringLookup.Get(-374550140);
        this.colUnit.Name = StringLookup.Get(-374539307);
        this.colUnit.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colUnit.OptionsFilter.AllowAutoFilter = false;
        this.colUnit.OptionsFilter.AllowFilter = false;
        this.colUnit.Visible = true;
        this.colUnit.VisibleIndex = 6;
        this.colUnit.Width = 44;
        // 
        // repositoryUnit
        // 
        this.repositoryUnit.AutoHeight = false;
        this.repositoryUnit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.repositoryUnit.Name = StringLookup.Get(-374509731);
        // 
        // colPrice
        // 
        this.colPrice.AppearanceHeader.Options.UseTextOptions = true;
        this.colPrice.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colPrice.Caption = StringLookup.Get(-374550213);
        this.colPrice.ColumnEdit = this.repositoryPrice;
        this.colPrice.FieldName = StringLookup.Get(-374550213);
        this.colPrice.Name = StringLookup.Get(-374539471);
        this.colPrice.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colPrice.OptionsFilter.AllowAutoFilter = false;
        this.colPrice.OptionsFilter.AllowFilter = false;
        this.colPrice.Visible = true;
        this.colPrice.VisibleIndex = 7;
        // 
        // repositoryPrice
        // 
        this.repositoryPrice.AutoHeight = false;
        this.repositoryPrice.Name = StringLookup.Get(-374806177);
        // 
        // colTotal
        // 
        this.colTotal.AppearanceHeader.Options.UseTextOptions = true;
        this.colTotal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colTotal.Caption = StringLookup.Get(-374600381);
        this.colTotal.ColumnEdit = this.repositoryTotal;
        this.colTotal.FieldName = StringLookup.Get(-374600381);
        this.colTotal.Name = StringLookup.Get(-374398700);
        this.colTotal.OptionsColumn.AllowEdit = false;
        this.colTotal.OptionsColumn.AllowFocus = false;
        this.colTotal.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colTotal.OptionsColumn.ReadOnly = true;
        this.colTotal.OptionsFilter.AllowAutoFilter = false;
        this.colTotal.OptionsFilter.AllowFilter = false;
        this.colTotal.Visible = true;
        this.colTotal.VisibleIndex = 8;
        this.colTotal.Width = 90;
        // 
        // repositoryTotal
        // 
        this.repositoryTotal.AutoHeight = false;
        this.repositoryTotal.Name = StringLookup.Get(-374818678);
        // 
        // panelButtons
        // 
        this.panelButtons.BorderStyle = BorderStyles.NoBorder;
        this.panelButtons.Controls.Add(this.btnNew);
        this.panelButtons.Controls.Add(this.btnPrint);
        this.panelButtons.Controls.Add(this.btnDelete);
        this.panelButtons.Controls.Add(this.panelClose);
        this.panelButtons.Controls.Add(this.btnSave);
        this.panelButtons.Dock = DockStyle.Bottom;
        this.panelButtons.Location = new Point(0, 34);
        this.panelButtons.Name = StringLookup.Get(-374598907);
        this.panelButtons.Size = new Size(775, 36);
        this.panelButtons.TabIndex = 7;
        // 
        // btnNew
        // 
        this.btnNew.Image = ImageResources.GetImage004();
        this.btnNew.Location = new Point(7, 6);
        this.btnNew.Name = StringLookup.Get(-374598884);
        this.btnNew.Size = new Size(84, 24);
        this.btnNew.TabIndex = 0;
        this.btnNew.Text = StringLookup.Get(-374598804);
        this.btnNew.Click += new EventHandler(this.btnNew_Click);
        this.btnNew.Enter += new EventHandler(this.btnNew_Enter);
        // 
        // btnPrint
        // 
        this.btnPrint.Image = ImageResources.GetImage120();
        this.btnPrint.Location = new Point(277, 6);
        this.btnPrint.Name = StringLookup.Get(-374598785);
        this.btnPrint.Size = new Size(84, 24);
        this.btnPrint.TabIndex = 3;
        this.btnPrint.Text = StringLookup.Get(-374598800);
        this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
        this.btnPrint.Enter += new EventHandler(this.btnPrint_Enter);
        // 
        // btnDelete
        // 
        this.btnDelete.Image = ImageResources.GetImage008();
        this.btnDelete.Location = new Point(187, 6);
        this.btnDelete.Name = StringLookup.Get(-374583904);
        this.btnDelete.Size = new Size(84, 24);
        this.btnDelete.TabIndex = 2;
        this.btnDelete.Text = StringLookup.Get(-374583887);
        this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
        this.btnDelete.Enter += new EventHandler(this.btnDelete_Enter);
        // 
        // panelClose
        // 
        this.panelClose.Controls.Add(this.btnClose);
        this.panelClose.Dock = DockStyle.Right;
        this.panelClose.Location = new Point(673, 0);
        this.panelClose.Name = StringLookup.Get(-374598844);
        this.panelClose.Size = new Size(102, 36);
        this.panelClose.TabIndex = 5;
        // 
        // btnClose
        // 
        this.btnClose.Image = ((Image)(resources.GetObject(StringLookup.Get(-374574413))));
        this.btnClose.Location = new Point(12, 6);
        this.btnClose.Name = StringLookup.Get(-374574434);
        this.btnClose.Size = new Size(84, 24);
        this.btnClose.TabIndex = 0;
        this.btnClose.Text = StringLookup.Get(-374582789);
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        this.btnClose.Enter += new EventHandler(this.btnClose_Enter);
        // 
        // btnSave
        // 
        this.btnSave.Image = ImageResources.GetImage137();
        this.btnSave.Location = new Point(97, 6);
        this.btnSave.Name = StringLookup.Get(-374573054);
        this.btnSave.Size = new Size(84, 24);
        this.btnSave.TabIndex = 1;
        this.btnSave.Text = StringLookup.Get(-374573038);
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        this.btnSave.Enter += new EventHandler(this.btnSave_Enter);
        // 
        // gridView2
        // 
        this.gridView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        this.gridView2.Name = StringLookup.Get(-374598821);
        this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // gridView3
        // 
        this.gridView3.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        this.gridView3.Name = StringLookup.Get(-374599007);
        this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView3.OptionsView.ShowGroupPanel = false;
        // 
        // timerClock
        // 
        this.timerClock.Enabled = true;
        this.timerClock.Interval = 1000;
        this.timerClock.Tick += new EventHandler(this.timerClock_Tick);
        // 
        // panelBottom
        // 
        this.panelBottom.Controls.Add(this.panelTotals);
        this.panelBottom.Controls.Add(this.panelButtons);
        this.panelBottom.Controls.Add(this.btnDetail);
        this.panelBottom.Controls.Add(this.btnDeleteRow);
        this.panelBottom.Dock = DockStyle.Bottom;
        this.panelBottom.Location = new Point(0, 349);
        this.panelBottom.Name = StringLookup.Get(-374598991);
        this.panelBottom.Size = new Size(775, 70);
        this.panelBottom.TabIndex = 2;
        // 
        // panelTotals
        // 
        this.panelTotals.Controls.Add(this.txtQuantityTotal);
        this.panelTotals.Controls.Add(this.lblTotal);
        this.panelTotals.Controls.Add(this.txtTotal);
        this.panelTotals.Dock = DockStyle.Right;
        this.panelTotals.Location = new Point(277, 0);
        this.panelTotals.Name = StringLookup.Get(-374599032);
        this.panelTotals.Size = new Size(498, 34);
        this.panelTotals.TabIndex = 6;
        // 
        // txtQuantityTotal
        // 
        this.txtQuantityTotal.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.txtQuantityTotal.Enabled = false;
        this.txtQuantityTotal.Location = new Point(285, 8);
        this.txtQuantityTotal.Name = StringLookup.Get(-374806546);
        this.txtQuantityTotal.Properties.Appearance.Options.UseTextOptions = true;
        this.txtQuantityTotal.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.txtQuantityTotal.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
        this.txtQuantityTotal.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        this.txtQuantityTotal.Properties.Mask.EditMask = StringLookup.Get(-374582079);
        this.txtQuantityTotal.Properties.Mask.MaskType = MaskType.Numeric;
        this.txtQuantityTotal.Size = new Size(76, 20);
        this.txtQuantityTotal.TabIndex = 81;
        // 
        // lblTotal
        // 
        this.lblTotal.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblTotal.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTotal.Location = new Point(217, 11);
        this.lblTotal.Name = StringLookup.Get(-374583815);
        this.lblTotal.Size = new Size(62, 13);
        this.lblTotal.TabIndex = 80;
        this.lblTotal.Text = StringLookup.Get(-374510047);
        // 
        // txtTotal
        // 
        this.txtTotal.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.txtTotal.Enabled = false;
        this.txtTotal.Location = new Point(367, 8);
        this.txtTotal.Name = StringLookup.Get(-374806069);
        this.txtTotal.Properties.Appearance.Options.UseTextOptions = true;
        this.txtTotal.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.txtTotal.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
        this.txtTotal.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        this.txtTotal.Properties.Mask.EditMask = StringLookup.Get(-374582079);
        this.txtTotal.Properties.Mask.MaskType = MaskType.Numeric;
        this.txtTotal.Size = new Size(125, 20);
        this.txtTotal.TabIndex = 7;
        // 
        // txtNote
        // 
        this.txtNote.Location = new Point(326, 9);
        this.txtNote.Name = StringLookup.Get(-374599112);
        this.txtNote.Size = new Size(189, 20);
        this.txtNote.TabIndex = 4;
        this.txtNote.EditValueChanged += new EventHandler(this.txtNote_EditValueChanged);
        this.txtNote.Enter += new EventHandler(this.txtNote_Enter);
        // 
        // lblNote
        // 
        this.lblNote.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblNote.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblNote.Location = new Point(247, 12);
        this.lblNote.Name = StringLookup.Get(-374599162);
        this.lblNote.Size = new Size(75, 13);
        this.lblNote.TabIndex = 60;
        this.lblNote.Text = StringLookup.Get(-374599151);
        // 
        // panelHeader
        // 
        this.panelHeader.Controls.Add(this.lblDivision);
        this.panelHeader.Controls.Add(this.lookupDivision);
        this.panelHeader.Controls.Add(this.txtNote);
        this.panelHeader.Controls.Add(this.lblNote);
        this.panelHeader.Controls.Add(this.lblLocation);
        this.panelHeader.Controls.Add(this.cboLocation);
        this.panelHeader.Controls.Add(this.lblDate);
        this.panelHeader.Controls.Add(this.lblDocumentNo);
        this.panelHeader.Controls.Add(this.panelInfo);
        this.panelHeader.Controls.Add(this.txtDocumentNo);
        this.panelHeader.Controls.Add(this.dateDocument);
        this.panelHeader.Dock = DockStyle.Top;
        this.panelHeader.Location = new Point(0, 0);
        this.panelHeader.Name = StringLookup.Get(-374574119);
        this.panelHeader.Size = new Size(775, 83);
        this.panelHeader.TabIndex = 0;
        // 
        // lblDivision
        // 
        this.lblDivision.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblDivision.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDivision.Location = new Point(244, 35);
        this.lblDivision.Name = StringLookup.Get(-374584007);
        this.lblDivision.Size = new Size(76, 13);
        this.lblDivision.TabIndex = 69;
        this.lblDivision.Text = StringLookup.Get(-374602281);
        // 
        // lookupDivision
        // 
        this.lookupDivision.Location = new Point(326, 32);
        this.lookupDivision.Name = StringLookup.Get(-374596907);
        this.lookupDivision.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.lookupDivision.Properties.NullText = string.Empty;
        this.lookupDivision.Size = new Size(126, 20);
        this.lookupDivision.TabIndex = 5;
        this.lookupDivision.EditValueChanged += new EventHandler(this.lookupDivision_EditValueChanged);
        this.lookupDivision.Enter += new EventHandler(this.lookupDivision_Enter);
        // 
        // lblLocation
        // 
        this.lblLocation.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblLocation.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblLocation.Location = new Point(15, 58);
        this.lblLocation.Name = StringLookup.Get(-374573091);
        this.lblLocation.Size = new Size(63, 13);
        this.lblLocation.TabIndex = 67;
        this.lblLocation.Text = StringLookup.Get(-374806908);
        // 
        // cboLocation
        // 
        this.cboLocation.Location = new Point(82, 55);
        this.cboLocation.Name = StringLookup.Get(-374596331);
        this.cboLocation.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.cboLocation.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cboLocation.Properties.ValidateOnEnterKey = true;
        this.cboLocation.Size = new Size(129, 20);
        this.cboLocation.TabIndex = 3;
        this.cboLocation.SelectedIndexChanged += new EventHandler(this.cboLocation_SelectedIndexChanged);
        // 
        // lblDate
        // 
        this.lblDate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblDate.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDate.Location = new Point(4, 35);
        this.lblDate.Name = StringLookup.Get(-374599042);
        this.lblDate.Size = new Size(76, 13);
        this.lblDate.TabIndex = 56;
        this.lblDate.Text = StringLookup.Get(-374599094);
        // 
        // lblDocumentNo
        // 
        this.lblDocumentNo.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblDocumentNo.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDocumentNo.Location = new Point(4, 12);
        this.lblDocumentNo.Name = StringLookup.Get(-374572992);
        this.lblDocumentNo.Size = new Size(76, 13);
        this.lblDocumentNo.TabIndex = 55;
        this.lblDocumentNo.Text = StringLookup.Get(-374599078);
        // 
        // panelInfo
        // 
        this.panelInfo.Controls.Add(this.lblUser);
        this.panelInfo.Controls.Add(this.lblBranch);
        this.panelInfo.Controls.Add(this.lblTime);
        this.panelInfo.Controls.Add(this.txtTime);
        this.panelInfo.Controls.Add(this.txtBranch);
        this.panelInfo.Controls.Add(this.txtUser);
        this.panelInfo.Dock = DockStyle.Right;
        this.panelInfo.Location = new Point(640, 0);
        this.panelInfo.Name = StringLookup.Get(-374574404);
        this.panelInfo.Size = new Size(135, 83);
        this.panelInfo.TabIndex = 54;
        // 
        // lblUser
        // 
        this.lblUser.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblUser.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblUser.Location = new Point(9, 58);
        this.lblUser.Name = StringLookup.Get(-374602483);
        this.lblUser.Size = new Size(47, 13);
        this.lblUser.TabIndex = 66;
        this.lblUser.Text = StringLookup.Get(-374599248);
        // 
        // lblBranch
        // 
        this.lblBranch.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblBranch.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblBranch.Location = new Point(5, 35);
        this.lblBranch.Name = StringLookup.Get(-374599276);
        this.lblBranch.Size = new Size(51, 13);
        this.lblBranch.TabIndex = 61;
        this.lblBranch.Text = StringLookup.Get(-374599169);
        // 
        // lblTime
        // 
        this.lblTime.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblTime.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTime.Location = new Point(5, 12);
        this.lblTime.Name = StringLookup.Get(-374599182);
        this.lblTime.Size = new Size(51, 13);
        this.lblTime.TabIndex = 60;
        this.lblTime.Text = StringLookup.Get(-374599203);
        // 
        // panelPicture
        // 
        this.panelPicture.Controls.Add(this.lblItemCaption);
        this.panelPicture.Controls.Add(this.pictureItem);
        this.panelPicture.Dock = DockStyle.Right;
        this.panelPicture.Location = new Point(649, 83);
        this.panelPicture.Name = StringLookup.Get(-374512147);
        this.panelPicture.Size = new Size(126, 266);
        this.panelPicture.TabIndex = 9;
        // 
        // lblItemCaption
        // 
        this.lblItemCaption.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblItemCaption.Location = new Point(10, 116);
        this.lblItemCaption.Name = StringLookup.Get(-374806796);
        this.lblItemCaption.Size = new Size(4, 13);
        this.lblItemCaption.TabIndex = 37;
        this.lblItemCaption.Text = StringLookup.Get(-374586280);
        // 
        // RecordEntryForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(775, 419);
        this.Controls.Add(this.gridItems);
        this.Controls.Add(this.panelPicture);
        this.Controls.Add(this.panelHeader);
        this.Controls.Add(this.panelBottom);
        this.KeyPreview = true;
        this.Name = StringLookup.Get(-374819610);
        this.Text = StringLookup.Get(-374456694);
        this.FormClosing += new FormClosingEventHandler(this.RecordEntryForm_FormClosing);
        this.Load += new EventHandler(this.RecordEntryForm_Load);
        this.KeyDown += new KeyEventHandler(this.RecordEntryForm_KeyDown);
        ((ISupportInitialize)(this.txtUser.Properties)).EndInit();
        ((ISupportInitialize)(this.pictureItem.Properties)).EndInit();
        ((ISupportInitialize)(this.txtBranch.Properties)).EndInit();
        ((ISupportInitialize)(this.txtTime.Properties)).EndInit();
        ((ISupportInitialize)(this.dateDocument.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.dateDocument.Properties)).EndInit();
        ((ISupportInitialize)(this.txtDocumentNo.Properties)).EndInit();
        ((ISupportInitialize)(this.gridItems)).EndInit();
        ((ISupportInitialize)(this.gridViewItems)).EndInit();
        ((ISupportInitialize)(this.repositoryItemCode)).EndInit();
        ((ISupportInitialize)(this.repositoryQuantity)).EndInit();
        ((ISupportInitialize)(this.repositoryUnit)).EndInit();
        ((ISupportInitialize)(this.repositoryPrice)).EndInit();
        ((ISupportInitialize)(this.repositoryTotal)).EndInit();
        ((ISupportInitialize)(this.panelButtons)).EndInit();
        this.panelButtons.ResumeLayout(false);
        this.panelClose.ResumeLayout(false);
        ((ISupportInitialize)(this.gridView2)).EndInit();
        ((ISupportInitialize)(this.gridView3)).EndInit();
        this.panelBottom.ResumeLayout(false);
        this.panelTotals.ResumeLayout(false);
        ((ISupportInitialize)(this.txtQuantityTotal.Properties)).EndInit();
        ((ISupportInitialize)(this.txtTotal.Properties)).EndInit();
        ((ISupportInitialize)(this.txtNote.Properties)).EndInit();
        this.panelHeader.ResumeLayout(false);
        ((ISupportInitialize)(this.lookupDivision.Properties)).EndInit();
        ((ISupportInitialize)(this.cboLocation.Properties)).EndInit();
        this.panelInfo.ResumeLayout(false);
        this.panelPicture.ResumeLayout(false);
        this.panelPicture.PerformLayout();
        this.ResumeLayout(false);
    }
}
