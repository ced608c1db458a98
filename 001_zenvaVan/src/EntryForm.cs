/*
 * A DevExpress data-entry form for a document made of a header, a grid of lines and a list of
 * payments, with a running total and balance. The constructors pick New or Open mode, and the
 * form's load handler resets everything through ClearForm. ClearForm rebuilds the three
 * DataTables, binds the line table to the grid and reapplies formats and defaults.
 * ApplyModeButtons and SetReadOnly turn the mode and the user's permissions into button and editor
 * states. RecalculateTotals sums the bound lines into the footer editors and sets a Changed form
 * back to Open through ReturnToEditMode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

public sealed partial class EntryForm : DevExpress.XtraEditors.XtraForm
{

    /// <summary>
    /// Data helpers built the same way by both constructors, so every method can assume they are
    /// non-null once construction finishes.
    /// </summary>
    private DataAccess database;
    private AllocationEngine lookupLoader;
    private ConfigReader textResources;
    private ReferenceUpdater2 referenceUpdater;
    private RecordGateway ledger;
    private BalanceCalculator accountLedger;

    /// <summary>
    /// Line table. ClearForm binds it to the grid, and RecalculateTotals reads it back through
    /// grid.DataSource rather than through this field.
    /// </summary>
    private DataTable sourceRows;
    private DataTable existingRows;
    private DataTable adjustmentRows;
    private DocumentContext entryDefaults = new DocumentContext();

    /// <summary>
    /// Keys resolved through StringLookup when the form is constructed; moduleCode is handed to
    /// ReferenceUpdater2, which supplies new reference numbers.
    /// </summary>
    private string recordId = StringLookup.Get(-374449123);
    private string operationCode = StringLookup.Get(-374449140);
    private string moduleCode = StringLookup.Get(-374457011);
    private string accountCode = StringLookup.Get(-374457060);

    private string originalReference = string.Empty;
    private string previousStatus = string.Empty;
    private string accountName = string.Empty;
    /// <summary>
    /// Reset to zero each time CreateLineTable rebuilds the line table.
    /// </summary>
    private int maxLineNumber = 0;
    private bool isInitialized;
    private string ownerName = string.Empty;
    private string ownerCode = string.Empty;
    private string branchCode = string.Empty;
    private string costCentre = string.Empty;
    private string projectCode = string.Empty;
    private string unitCode = string.Empty;

    /// <summary>
    /// Cleared by ClearForm along with accountName.
    /// </summary>
    private double depositAmount = 0;
    private double amount = 0;
    private double discount = 0;
    /// <summary>
    /// Copied from AppSettings.AddExtraCharge in ClearForm; when true, RecalculateTotals adds
    /// branchEdit's value to the total.
    /// </summary>
    private bool isLocked;
    private PermissionChecker permissions;

    /// <summary>
    /// editMode drives ApplyModeButtons, the date format chosen in ClearForm and the branch taken
    /// in OnFormLoad; ReturnToEditMode moves it from Changed back to Open.
    /// </summary>
    private ValueConverter.EditMode editMode;
    private ValueConverter.DocumentState currentView;
    private bool isBusy;

    private System.ComponentModel.IContainer components;
    private PanelControl buttonPanel;
    private System.Windows.Forms.Panel contentPanel;
    private SimpleButton editButton;
    private SimpleButton backButton;
    private SimpleButton nextButton;
    private GridControl grid;
    private GridView gridView;
    private GridView paymentView;
    private GridView installmentView;
    private DateEdit dateEdit;
    private TextEdit referenceEdit;
    private ComboBoxEdit typeCombo;
    private TextEdit referenceEdit2;
    private TextEdit descriptionEdit;
    private TextEdit remarksEdit;
    private TextEdit chargeEdit;
    private TextEdit taxEdit;
    private TextEdit costCentreEdit;
    private TextEdit projectEdit;
    private TextEdit unitEdit;
    private LabelControl dateLabel;
    private LabelControl numberLabel;
    private LabelControl customerLabel;
    private LabelControl totalsLabel;
    private GridColumn itemCodeColumn;
    private GridColumn editableColumn;
    private GridColumn unitColumn;
    private GridColumn quantityColumn;
    private GridColumn priceColumn;
    private GridColumn discountColumn;
    private GridColumn taxColumn;
    private GridColumn amountColumn;
    private SimpleButton lookupButton;
    private SimpleButton saveButton;
    private SimpleButton cancelButton;
    private SimpleButton browseButton;
    private GridColumn noteColumn;
    private GridColumn commentColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private PictureEdit photoEdit;
    private TextEdit periodEdit;
    private RepositoryItemTextEdit codeEditor;
    private RepositoryItemTextEdit nameEditor;
    private RepositoryItemTextEdit noteEditor;
    private LabelControl titleLabel;
    private TextEdit branchEdit;
    private RepositoryItemTextEdit priceEditor;
    private TextEdit categoryEdit;
    private SimpleButton detailButton;
    private GridColumn lotColumn;
    private LookUpEdit accountLookup;
    private GridColumn warehouseColumn;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel footerPanel;
    private System.Windows.Forms.Panel leftPanel;
    private System.Windows.Forms.Panel extraPanel;
    private LabelControl headerLabel;
    private System.Windows.Forms.Panel detailPanel;
    private LabelControl priceLabel;
    private LabelControl quantityLabel;
    private LabelControl taxLabel;
    private LabelControl periodLabel;
    private LabelControl paidLabel;
    private LabelControl balanceLabel;
    private LabelControl notesLabel;
    private LabelControl termsLabel;
    private GridColumn extraColumn;
    private TextEdit detailsEdit;
    private TextEdit amountEdit;
    private TextEdit ownerEdit;
    private LabelControl changeLabel;
    private LabelControl footnoteLabel;
    private SimpleButton moveUpButton;
    private SimpleButton addPaymentButton;
    private SimpleButton removePaymentButton;
    private SimpleButton editPaymentButton;
    private SimpleButton clearPaymentButton;
    private RepositoryItemTextEdit dateEditor;
    private LabelControl statusLabel;
    private ComboBoxEdit statusCombo;
    private SimpleButton limitButton;
    private RepositoryItemTextEdit quantityEditor;
    private RepositoryItemComboBox accountItems;
    private SimpleButton printPreviewButton;
    private GridColumn notesColumn;
    private TextEdit quantityEdit;
    private LabelControl memoLabel;
    private MemoEdit notesEdit;
    private SimpleButton addItemButton;
    private SimpleButton removeItemButton;
    private LabelControl hintLabel;
    private TextEdit noteEdit;
    private GridColumn costColumn;
    private GridColumn profitColumn;
    private GridColumn marginColumn;

    public EntryForm()
    {
        // InitializeComponent has to run first, because ApplyModeButtons below sets controls that
        // it creates.
        InitializeComponent();
        editMode = ValueConverter.EditMode.New;
        currentView = ValueConverter.DocumentState.New;
        database = new DataAccess(ConnectionSettings.MainConnectionString);
        permissions = new PermissionChecker();
        ledger = new RecordGateway(ConnectionSettings.MainConnectionString);
        referenceUpdater = new ReferenceUpdater2(moduleCode);
        lookupLoader = new AllocationEngine(ConnectionSettings.MainConnectionString);
        textResources = new ConfigReader();
        accountLedger = new BalanceCalculator();

        // ApplyModeButtons runs after permissions is assigned, because New mode calls SetReadOnly,
        // which asks permissions about access.
        ApplyModeButtons();
        originalReference = string.Empty;
    }

    /// <summary>
    /// Opens an existing document: the reference is stored as originalReference, and OnFormLoad
    /// later passes it to LoadRecord.
    /// </summary>
    public EntryForm(string reference)
    {
        InitializeComponent();
        editMode = ValueConverter.EditMode.Open;
        currentView = ValueConverter.DocumentState.Existing;
        database = new DataAccess(ConnectionSettings.MainConnectionString);
        permissions = new PermissionChecker();
        ledger = new RecordGateway(ConnectionSettings.MainConnectionString);
        referenceUpdater = new ReferenceUpdater2(moduleCode);
        lookupLoader = new AllocationEngine(ConnectionSettings.MainConnectionString);
        textResources = new ConfigReader();
        accountLedger = new BalanceCalculator();

        ApplyModeButtons();
        originalReference = reference;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {

        // Reset defaults and tables before either branch, so a loaded record is written onto a
        // fresh grid and freshly filled combos.
        ClearForm();

        if (editMode == ValueConverter.EditMode.New)
        {
            // A new document gets its next reference number straight away, and that number also
            // becomes originalReference.
            FillInvoiceNumber();
        }
        else if (editMode == ValueConverter.EditMode.Open)
        {
            // Editors are unlocked before LoadRecord runs; SetReadOnly still keeps reference and
            // date locked if the user is restricted.
            SetReadOnly(false);
            LoadRecord(originalReference);
        }

     
        // The period editor, type combo and their labels are hidden as a group when the setting
        // turns them off.
        if (!AppSettings.ShowPeriodFields)
        {
            this.periodEdit.Visible = false;
            this.typeCombo.Visible = false;
            this.paidLabel.Visible = false;
            this.periodLabel.Visible = false;
        }
        
        // Makes the memo blend into the form background, so it looks like a label.
        this.notesEdit.BackColor = this.BackColor;
        this.notesEdit.BorderStyle = BorderStyles.NoBorder;
      

    }
 

    /// <summary>
    /// Builds the 19-column line table. Columns added without a type hold strings by default; the
    /// seven columns typed Double include the two that RecalculateTotals sums.
    /// </summary>
    private void CreateLineTable()
    {
        sourceRows = null;

        sourceRows = new DataTable(StringLookup.Get(-374597183));

        sourceRows.Columns.Add(StringLookup.Get(-374597164));
        sourceRows.Columns.Add(StringLookup.Get(-374597339));
        sourceRows.Columns.Add(StringLookup.Get(-374521051));
        sourceRows.Columns.Add(StringLookup.Get(-374572288));
        sourceRows.Columns.Add(StringLookup.Get(-374597320));
        sourceRows.Columns.Add(StringLookup.Get(-374550112));
        sourceRows.Columns.Add(StringLookup.Get(-374602098));
        sourceRows.Columns.Add(StringLookup.Get(-374446797), typeof(System.Double));
        sourceRows.Columns.Add(StringLookup.Get(-374802506), typeof(System.Double));
        sourceRows.Columns.Add(StringLookup.Get(-374601142), typeof(System.Double));
        sourceRows.Columns.Add(StringLookup.Get(-374550140));
        sourceRows.Columns.Add(StringLookup.Get(-374550213), typeof(System.Double));
        sourceRows.Columns.Add(StringLookup.Get(-374521268), typeof(System.Double));
        sourceRows.Columns.Add(StringLookup.Get(-374600381), typeof(System.Double));
        sourceRows.Columns.Add(StringLookup.Get(-374436580), typeof(System.Double));
        sourceRows.Columns.Add(StringLookup.Get(-374802553));
        sourceRows.Columns.Add(StringLookup.Get(-374807838));
        sourceRows.Columns.Add(StringLookup.Get(-374550727));
        sourceRows.Columns.Add(StringLookup.Get(-374802452));
        // The line counter restarts with each new table.
        maxLineNumber = 0;
    }
    /// <summary>
    /// Five string columns. Three of their keys are also used in the line table.
    /// </summary>
    private void CreateDiscountTable()
    {
        existingRows = null;
        existingRows = new System.Data.DataTable(StringLookup.Get(-374537635));
        existingRows.Columns.Add(StringLookup.Get(-374597164));
        existingRows.Columns.Add(StringLookup.Get(-374801493));
        existingRows.Columns.Add(StringLookup.Get(-374597339));
        existingRows.Columns.Add(StringLookup.Get(-374550112));
        existingRows.Columns.Add(StringLookup.Get(-374851023));


    }


    /// <summary>
    /// Payment table: one DateTime column, two Double columns and two string columns.
    /// </summary>
    private void CreateInstallmentTable()
    {
        this.adjustmentRows = null;
        this.adjustmentRows = new System.Data.DataTable(StringLookup.Get(-374807823));
        this.adjustmentRows.Columns.Add(StringLookup.Get(-374807871));
        this.adjustmentRows.Columns.Add(StringLookup.Get(-374600762), typeof(System.DateTime));
        this.adjustmentRows.Columns.Add(StringLookup.Get(-374586843));
        this.adjustmentRows.Columns.Add(StringLookup.Get(-374807854), typeof(System.Double));
        this.adjustmentRows.Columns.Add(StringLookup.Get(-374808031), typeof(System.Double));
    }
    /// <summary>
    /// Sets button states, and the edit button's image and caption, for the current mode. Open and
    /// Changed differ only in nextButton, which is disabled while there are changes. Open and
    /// Changed leave detailButton and the editors' read-only state as they are.
    /// </summary>
    private void ApplyModeButtons()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.New:
                // A new document cannot be saved or cancelled until the mode changes.
                cancelButton.Enabled = false;
                saveButton.Enabled = false;
                editButton.Enabled = true;
                nextButton.Enabled = true;
                detailButton.Enabled = false;

                editButton.Image = ImageResources.GetImage008();
                editButton.Text = StringLookup.Get(-374583887);
                SetReadOnly(false);
                break;

            case ValueConverter.EditMode.Open:
                cancelButton.Enabled = true;
                saveButton.Enabled = true;
                editButton.Enabled = true;
                nextButton.Enabled = true;

                editButton.Image = ImageResources.GetImage059();
                editButton.Text = StringLookup.Get(-374574324);
                break;

            case ValueConverter.EditMode.Changed:
                cancelButton.Enabled = true;
                saveButton.Enabled = true;
                editButton.Enabled = true;
                nextButton.Enabled = false;

                editButton.Image = ImageResources.GetImage059();
                editButton.Text = StringLookup.Get(-374574324);
                break;

            case ValueConverter.EditMode.Locked:
                cancelButton.Enabled = true;
                saveButton.Enabled = false;
                editButton.Enabled = false;
                nextButton.Enabled = false;
                detailButton.Enabled = false;

                editButton.Image = ImageResources.GetImage008();
                // Locked clears the form first and then makes it read-only, so no earlier
                // document's values stay visible under the lock.
                ClearForm();
                editButton.Text = StringLookup.Get(-374583887);

                SetReadOnly(true);
                ValueConverter.SetStatus(ValueConverter.StatusLocked);
                break;
        }
    }

    /// <summary>
    /// Returns the form to a blank document. It rereads the owner, branch, cost centre, project and
    /// unit settings through a new ConfigReader, zeroes every numeric editor, refills the combos
    /// and lookup, rebuilds all three tables, and then binds the empty line table to the grid.
    /// </summary>
    private void ClearForm()
    {
        // A new reader is created on each reset, so settings changed since the last reset are read
        // again.
        textResources = new ConfigReader();

        ownerName = textResources.ReadSetting(StringLookup.Get(-374575212));
        ownerCode = textResources.ReadSetting(StringLookup.Get(-374575225));
        branchCode = textResources.ReadSetting(StringLookup.Get(-374575186));
        costCentre = textResources.ReadSetting(StringLookup.Get(-374575133));
        projectCode = textResources.ReadSetting(StringLookup.Get(-374575173));
        unitCode = textResources.ReadSetting(StringLookup.Get(-374575976));
        referenceEdit.Text = string.Empty;
        categoryEdit.EditValue = AppSettings.DefaultCategory;
        dateEdit.EditValue = DateTime.Now;
        accountLookup.EditValue = string.Empty;
        typeCombo.Text = string.Empty;
        noteEdit.EditValue = string.Empty;
        periodEdit.EditValue = 0m;
        chargeEdit.EditValue = 0m;
        projectEdit.EditValue = 0m;
        remarksEdit.EditValue = 0m;
        costCentreEdit.EditValue = 0m;
        branchEdit.EditValue = 0m;
        this.quantityEdit.EditValue = 0m;
        detailsEdit.Text = string.Empty;
        // The grid is unbound while its tables are rebuilt and is bound to the new line table
        // further down.
        grid.DataSource = null;
        descriptionEdit.EditValue = PermissionChecker.BranchId;
        unitEdit.EditValue = 0m;

        photoEdit.Image = null;
        ValueConverter.SetStatus(ValueConverter.StatusReady);

        lookupLoader.FillStatusCombo(statusCombo);
        lookupLoader.FillTypeCombo(typeCombo);
        lookupLoader.FillLookup(accountLookup, StringLookup.Get(-374505869));
        CreateLineTable();
        CreateDiscountTable();
        CreateInstallmentTable();

        // Taken after FillStatusCombo, so it records the status shown right after the combo is
        // refilled.
        previousStatus = statusCombo.Text;
        accountName = string.Empty;
        depositAmount = 0;
        extraPanel.Visible = AppSettings.ShowExtraPanel;

        notesEdit.Text = string.Empty;
        taxEdit.EditValue = 0m;
        amountEdit.EditValue = 0m;
        ownerEdit.EditValue = 0m;

        // Display formats are applied again after the values are reset, covering the editors, the
        // grid repository editors and the grid columns.
        ValueConverter.FormatAmount(taxEdit);
        ValueConverter.FormatAmount(ownerEdit);
        ValueConverter.FormatAmount(amountEdit);
        ValueConverter.FormatDecimal(periodEdit);
        ValueConverter.FormatInteger(chargeEdit);
        ValueConverter.FormatAmount(projectEdit);
        ValueConverter.FormatPercent(remarksEdit);
        ValueConverter.FormatAmount(costCentreEdit);
        ValueConverter.FormatAmount(quantityEdit);
        ValueConverter.FormatAmount(unitEdit);
        ValueConverter.FormatAmount(branchEdit);
        ValueConverter.FormatDecimal(priceEditor);
        ValueConverter.FormatDecimal(nameEditor);
        ValueConverter.FormatDecimal(codeEditor);
        ValueConverter.FormatAmount(noteEditor);
        ValueConverter.FormatDefault(dateEditor);
        ValueConverter.FormatAmount(quantityColumn);
        ValueConverter.FormatAmount(discountColumn);         
        ValueConverter.FormatDefault(taxColumn);
        ValueConverter.FormatAmount(amountColumn);
        ValueConverter.FormatDecimal(extraColumn);

        // The date editor gets the default format for a new document and the amount-style format
        // helper otherwise.
        if (editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.FormatDefault(dateEdit);
        }
        else
        {
            ValueConverter.FormatAmount(dateEdit);
        }

        // RecalculateTotals casts grid.DataSource to a DataTable, so binding sourceRows here keeps
        // that cast valid.
        grid.DataSource = sourceRows;
        editableColumn.OptionsColumn.AllowEdit = true;
        isLocked = AppSettings.AddExtraCharge;
        isBusy = false;

        extraColumn.Visible = AppSettings.ShowExtraColumn;
        marginColumn.Visible = AppSettings.ShowMarginColumn;
        profitColumn.Visible = AppSettings.ShowProfitColumn;

    }

    /// <summary>
    /// Sets editors and buttons to readOnly, with permission overrides. If the user is restricted
    /// for the first permission key, the reference and date stay read-only whatever the argument
    /// is. If the user is restricted for the second key, every payment button is disabled.
    /// </summary>
    private void SetReadOnly(bool readOnly)
    {
        bool restricted = permissions.IsRestricted(StringLookup.Get(-374808049), PermissionChecker.AccessLevel.Edit, true);

        if (restricted){
            this.referenceEdit.Properties.ReadOnly = true;
            this.dateEdit.Properties.ReadOnly = true;
        }
        else{
            this.referenceEdit.Properties.ReadOnly = readOnly;
            this.dateEdit.Properties.ReadOnly = readOnly;
        }

        this.accountLookup.Properties.ReadOnly = readOnly;
        this.typeCombo.Properties.ReadOnly = readOnly;
        this.periodEdit.Properties.ReadOnly = readOnly;
        this.lookupButton.Enabled = !readOnly;
     
        this.statusCombo.Properties.ReadOnly = readOnly;
        this.unitEdit.Properties.ReadOnly = readOnly;
        this.chargeEdit.Properties.ReadOnly = readOnly;
        this.projectEdit.Properties.ReadOnly = readOnly;
        this.remarksEdit.Properties.ReadOnly = readOnly;
        this.costCentreEdit.Properties.ReadOnly = readOnly;
        this.taxEdit.Properties.ReadOnly = readOnly;
        this.branchEdit.Properties.ReadOnly = readOnly;
        this.detailsEdit.Properties.ReadOnly = readOnly;
        this.ownerEdit.Properties.ReadOnly = readOnly;
        // The balance editor is always read-only because RecalculateTotals fills it.
        this.amountEdit.Properties.ReadOnly = true;
        this.browseButton.Enabled = !readOnly;
        // noteEdit is always read-only here; UpdateNewRowState reads its text to decide how the
        // grid behaves.
        this.noteEdit.Properties.ReadOnly = true;
        this.removeItemButton.Enabled = !readOnly;

        restricted = permissions.IsRestricted(StringLookup.Get(-374802446), PermissionChecker.AccessLevel.View, false);

        if (restricted)
        {
            this.addPaymentButton.Enabled = false;
            this.editPaymentButton.Enabled = false;
            this.moveUpButton.Enabled = false;
            this.clearPaymentButton.Enabled = false;
            this.removePaymentButton.Enabled = false;
        }
        else
        {
            this.addPaymentButton.Enabled = !readOnly;
            this.editPaymentButton.Enabled = !readOnly;
            this.moveUpButton.Enabled = !readOnly;
            this.clearPaymentButton.Enabled = !readOnly;
            this.removePaymentButton.Enabled = !readOnly;
        }

        this.limitButton.Enabled = !readOnly;
        this.printPreviewButton.Enabled = !readOnly;
        this.grid.Enabled = !readOnly;
    }

   
    /// <summary>
    /// While noteEdit is empty, the grid offers a new-item row at the bottom and the line-editing
    /// controls are enabled. Once it holds text, the new-item row is removed, the account lookup
    /// and lookup button are disabled, and only addItemButton stays enabled.
    /// </summary>
    private void UpdateNewRowState()
    {
        if (this.noteEdit.Text.Trim().Equals(string.Empty))
        {
            gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.removeItemButton.Enabled = true;
            this.addItemButton.Enabled = false;
            this.accountLookup.Enabled = true;
            this.lookupButton.Enabled = true;
            this.editableColumn.OptionsColumn.AllowEdit = true;
            this.editableColumn.OptionsColumn.AllowFocus = true;
           
        }
        else
        {
            gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            this.removeItemButton.Enabled = false;
            this.addItemButton.Enabled = true;
            this.accountLookup.Enabled = false;
            this.lookupButton.Enabled = false;
            this.editableColumn.OptionsColumn.AllowEdit = false;
            this.editableColumn.OptionsColumn.AllowFocus = false;
         
        }
    }

    /// <summary>
    /// For quantity, price, discount, tax and extra: a column whose AppSettings flag is true can
    /// always take focus, and any other column takes the value of allowFocus. For example, with
    /// only the price flag set, SetColumnFocus(false) leaves price focusable and locks the other
    /// four.
    /// </summary>
    private void SetColumnFocus(bool allowFocus)
    {
        if (AppSettings.AllowQuantityFocus)
        {
            quantityColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            quantityColumn.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AllowPriceFocus)
        {
            priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            priceColumn.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AllowDiscountFocus)
        {
            discountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            discountColumn.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AllowTaxFocus)
        {
            taxColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            taxColumn.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AllowExtraFocus)
        {
            extraColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            extraColumn.OptionsColumn.AllowFocus = allowFocus;
        }
    }

    /// <summary>
    /// Only a Changed form goes back to Open; New and Locked are left as they are.
    /// </summary>
    private void ReturnToEditMode()
    {
        if (editMode == ValueConverter.EditMode.Changed)
        {
            editMode = ValueConverter.EditMode.Open;
            ApplyModeButtons();
        }
    }

    /// <summary>
    /// Looks through all open forms and calls RefreshData on any whose Name equals the looked-up
    /// key, casting it to ListForm2.
    /// </summary>
    private void CloseOpenForm()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];

            if (form.Name.Equals(StringLookup.Get(-374808034)))
            {
                ListForm2 listForm = (ListForm2)form;
                listForm.RefreshData();
            }
        }
    }
    
    /// <summary>
    /// Takes the next number from ReferenceUpdater2 and records it as originalReference.
    /// </summary>
    private void FillInvoiceNumber()
    {
        referenceEdit.Text = referenceUpdater.NextNumber();
        originalReference = referenceEdit.Text;
    }

    /// <summary>
    /// Sums two Double columns of the bound line table. The first sum is rounded and shown in
    /// unitEdit; the second goes to quantityEdit and the amount field. The total is the first sum
    /// less projectEdit, plus the percentage in remarksEdit of that net figure, plus branchEdit
    /// when isLocked is true. The balance is the total less ownerEdit, never below zero.
    /// </summary>
    private void RecalculateTotals()
    {
        System.Data.DataTable table = (System.Data.DataTable)grid.DataSource;
        double subtotal = 0, net = 0, extra = 0, tax = 0, total = 0, paid = 0;
        // amount and discount are zeroed before the null check, so they are zero even when there
        // is no table to sum.
        amount = 0; discount = 0;

        // With no bound table, the method returns before writing any editor and before
        // ReturnToEditMode.
        if (table == null) { return; }

        foreach (System.Data.DataRow row in table.Rows)
        {
            subtotal = subtotal + ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]);
            amount = amount + ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
        }

        subtotal = Math.Round(subtotal, AppSettings.UserName);

        unitEdit.EditValue = subtotal;
        quantityEdit.EditValue = amount;

        // Example: sum 1000, projectEdit 100, remarksEdit 10 gives net 900 and tax 90, so net
        // becomes 990. With branchEdit 20 and isLocked true, the total is 1010.
        net = subtotal - Math.Round(Convert.ToDouble(projectEdit.EditValue), AppSettings.UserName);
        extra = Convert.ToDouble(branchEdit.EditValue);
        // remarksEdit holds a percentage, so it is divided by 100 before being applied to the net
        // figure; the result is also shown in costCentreEdit.
        tax = Math.Round(((Convert.ToDouble(remarksEdit.EditValue) / 100) * net), AppSettings.UserName);
        net = net + tax;
        costCentreEdit.EditValue = tax;
        if (isLocked) { total = net + extra; }
        else { total = net; }

        total = Math.Round(total, AppSettings.UserName);
        taxEdit.EditValue = total;
        paid = Convert.ToDouble(ownerEdit.EditValue);
        // Continuing the example: with ownerEdit 1200, total minus paid is -190, so the balance
        // shows 0 rather than a negative figure.
        if ((total - paid) > 0)
        {
            amountEdit.EditValue = total - paid;
        }
        else
        {
            amountEdit.EditValue = 0;
        }

        // Each recalculation sets a Changed form back to Open, which turns nextButton on again
        // through ApplyModeButtons.
        ReturnToEditMode();
    }
   
}
