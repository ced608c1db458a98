/*
 * Drives a WinForms form for creating or editing one document, with a header of editors and a grid
 * of line rows, in one of four ValueConverter.EditMode states. Each constructor fixes the mode and
 * wires up the data-access, engine and permission helpers before ApplyModeButtons runs. On load,
 * insert mode clears the form through LoadNewRecord and takes the next number, while edit mode
 * loads the given number through LoadDocument. LoadNewRecord reads configuration, blanks every
 * editor, rebuilds the three DataTables and binds the grid to ruleTable. SetReadOnlyState then
 * layers permission checks over the requested read-only flag, so a denied permission keeps a
 * control locked whatever the mode asks.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed partial class AllocationForm : XtraForm
{
	/// <summary>
	/// Insert-mode constructor. The helpers must exist before ApplyModeButtons, because its Insert
	/// case calls SetReadOnlyState, which uses permissionChecker. currentNumber starts empty, and
	/// HandleLoad later fills it through LoadDefaultCode.
	/// </summary>
	public AllocationForm()
	{
		this.InitializeComponent();
		this.editState = ValueConverter.EditMode.Insert;
		this.documentStore = new DataAccess(ConnectionSettings.MainConnectionString);
		this.ledgerService = new RecordGateway(ConnectionSettings.MainConnectionString);
		// detailCaption already holds its looked-up value here, because field initializers run
		// before the constructor body.
		this.changeLog = new ReferenceUpdater2(this.detailCaption);
		this.allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
		this.configReader = new ConfigReader();
		this.balanceCalculator = new BalanceCalculator();
		this.permissionChecker = new PermissionChecker();
		this.priceCalculator = new ReportCalculator();
		this.ApplyModeButtons();
		this.currentNumber = string.Empty;
		this.hasFocusedOnce = false;
	}

	/// <summary>
	/// Edit-mode constructor. It matches the insert constructor step for step, except that the mode
	/// is Edit and text becomes currentNumber, the document number that HandleLoad passes to
	/// LoadDocument.
	/// </summary>
	public AllocationForm(string text)
	{
		this.InitializeComponent();
		this.editState = ValueConverter.EditMode.Edit;
		this.documentStore = new DataAccess(ConnectionSettings.MainConnectionString);
		this.ledgerService = new RecordGateway(ConnectionSettings.MainConnectionString);
		this.changeLog = new ReferenceUpdater2(this.detailCaption);
		this.allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
		this.configReader = new ConfigReader();
		this.balanceCalculator = new BalanceCalculator();
		this.permissionChecker = new PermissionChecker();
		this.priceCalculator = new ReportCalculator();
		// In Edit mode this only sets button states and does not call SetReadOnlyState; HandleLoad
		// applies read-only state before it loads the document.
		this.ApplyModeButtons();
		this.currentNumber = text;
		this.hasFocusedOnce = false;
	}

	/// <summary>
	/// Fills the form for the current mode, then sets optional-field visibility and the message
	/// label. Modes other than Insert and Edit load nothing here.
	/// </summary>
	private void HandleLoad(object sender, EventArgs e)
	{
		if (this.editState == ValueConverter.EditMode.Insert)
		{
			this.LoadDefaultCode();
		}
		else if (this.editState == ValueConverter.EditMode.Edit)
		{
			this.SetReadOnlyState(false);
			this.LoadDocument(this.currentNumber);
		}
		// The optional editors are only ever hidden here; when ShowOptionalFields is true they
		// keep their designer visibility.
		if (!AppSettings.ShowOptionalFields)
		{
			this.documentTypeComboBox.Visible = false;
			this.amountEdit.Visible = false;
			this.periodLabel.Visible = false;
			this.statusLabel.Visible = false;
		}
		// The first matching branch sets the label and returns. For example, ProductCode 55 with
		// CurrentLevel 1 falls through to the default message, and only CurrentLevel 0 blanks it.
		if (ComponentInfo.ProductCode == 856)
		{
			this.messageLabel.Text = AppSettings.SpecialMessage;
			return;
		}
		if (ComponentInfo.ProductCode == 55 && ComponentInfo.CurrentLevel == 0)
		{
			this.messageLabel.Text = string.Empty;
			return;
		}
		this.messageLabel.Text = AppSettings.DefaultMessage;
	}

	/// <summary>
	/// Recreates ruleTable, the grid's data source, with 21 columns. Ten are typed double; the
	/// others take the DataColumn default type of string. It also resets rowSequence to 0, so any
	/// row numbering starts over with the new table.
	/// </summary>
	private void BuildResultTable()
	{
		this.ruleTable = null;
		this.ruleTable = new DataTable(StringLookup.Get(-374597183));
		this.ruleTable.Columns.Add(StringLookup.Get(-374597164));
		this.ruleTable.Columns.Add(StringLookup.Get(-374597339));
		this.ruleTable.Columns.Add(StringLookup.Get(-374521051));
		this.ruleTable.Columns.Add(StringLookup.Get(-374572288));
		this.ruleTable.Columns.Add(StringLookup.Get(-374597320));
		this.ruleTable.Columns.Add(StringLookup.Get(-374550112));
		this.ruleTable.Columns.Add(StringLookup.Get(-374602098));
		this.ruleTable.Columns.Add(StringLookup.Get(-374446797), typeof(double));
		this.ruleTable.Columns.Add(StringLookup.Get(-374802506), typeof(double));
		this.ruleTable.Columns.Add(StringLookup.Get(-374601142), typeof(double));
		this.ruleTable.Columns.Add(StringLookup.Get(-374550140));
		this.ruleTable.Columns.Add(StringLookup.Get(-374550213), typeof(double));
		this.ruleTable.Columns.Add(StringLookup.Get(-374521268), typeof(double));
		this.ruleTable.Columns.Add(StringLookup.Get(-374782358), typeof(double));
		this.ruleTable.Columns.Add(StringLookup.Get(-374782342), typeof(double));
		this.ruleTable.Columns.Add(StringLookup.Get(-374782390), typeof(double));
		this.ruleTable.Columns.Add(StringLookup.Get(-374600381), typeof(double));
		this.ruleTable.Columns.Add(StringLookup.Get(-374436580), typeof(double));
		this.ruleTable.Columns.Add(StringLookup.Get(-374802553));
		this.ruleTable.Columns.Add(StringLookup.Get(-374550727));
		this.ruleTable.Columns.Add(StringLookup.Get(-374802452));
		this.rowSequence = 0;
	}

	/// <summary>
	/// Recreates lookupTable with five string columns. Three of its column names come from the same
	/// lookup keys as ruleTable columns, so those names match across the two tables.
	/// </summary>
	private void BuildDetailTable()
	{
		this.lookupTable = null;
		this.lookupTable = new DataTable(StringLookup.Get(-374537635));
		this.lookupTable.Columns.Add(StringLookup.Get(-374597164));
		this.lookupTable.Columns.Add(StringLookup.Get(-374801493));
		this.lookupTable.Columns.Add(StringLookup.Get(-374597339));
		this.lookupTable.Columns.Add(StringLookup.Get(-374550112));
		this.lookupTable.Columns.Add(StringLookup.Get(-374851023));
	}

	/// <summary>
	/// Recreates detailTable with 14 columns, four of them typed double. Several column names reuse
	/// ruleTable's lookup keys, so those columns line up by name between the two tables.
	/// </summary>
	private void BuildHistoryTable()
	{
		this.detailTable = null;
		this.detailTable = new DataTable(StringLookup.Get(-374817038));
		this.detailTable.Columns.Add(StringLookup.Get(-374597164));
		this.detailTable.Columns.Add(StringLookup.Get(-374801315));
		this.detailTable.Columns.Add(StringLookup.Get(-374521051));
		this.detailTable.Columns.Add(StringLookup.Get(-374572288));
		this.detailTable.Columns.Add(StringLookup.Get(-374597339));
		this.detailTable.Columns.Add(StringLookup.Get(-374550112));
		this.detailTable.Columns.Add(StringLookup.Get(-374521626));
		this.detailTable.Columns.Add(StringLookup.Get(-374602098));
		this.detailTable.Columns.Add(StringLookup.Get(-374601142), typeof(double));
		this.detailTable.Columns.Add(StringLookup.Get(-374550140));
		this.detailTable.Columns.Add(StringLookup.Get(-374550213), typeof(double));
		this.detailTable.Columns.Add(StringLookup.Get(-374817084), typeof(double));
		this.detailTable.Columns.Add(StringLookup.Get(-374817068));
		this.detailTable.Columns.Add(StringLookup.Get(-374600381), typeof(double));
	}

	/// <summary>
	/// Sets button enablement, the save button's image and its text from editState. Unknown modes
	/// hit the default case and leave every control as it is.
	/// </summary>
	private void ApplyModeButtons()
	{
		switch (this.editState)
		{
		// Insert is the only mode here that calls SetReadOnlyState(false). That call runs last, so
		// its archiveButton value (enabled) is the one that stays.
		case ValueConverter.EditMode.Insert:
			this.updateButton.Enabled = false;
			this.editButton.Enabled = false;
			this.saveButton.Enabled = true;
			this.deleteButton.Enabled = true;
			this.editButton2.Enabled = false;
			this.deleteButton2.Enabled = false;
			this.closeButton.Enabled = true;
			this.approveButton.Enabled = true;
			this.rejectButton.Enabled = true;
			this.archiveButton.Enabled = true;
			this.saveButton.Image = ImageResources.GetImage008();
			this.saveButton.Text = StringLookup.Get(-374583887);
			this.SetReadOnlyState(false);
			return;
		// Edit and Modified differ only in deleteButton, which is enabled in Edit and disabled in
		// Modified. Neither case touches editButton2 or deleteButton2, so those keep whatever
		// state they had before.
		case ValueConverter.EditMode.Edit:
			this.updateButton.Enabled = true;
			this.editButton.Enabled = true;
			this.saveButton.Enabled = true;
			this.deleteButton.Enabled = true;
			this.closeButton.Enabled = true;
			this.approveButton.Enabled = true;
			this.rejectButton.Enabled = true;
			this.archiveButton.Enabled = true;
			this.saveButton.Image = ImageResources.GetImage059();
			this.saveButton.Text = StringLookup.Get(-374574324);
			return;
		case ValueConverter.EditMode.Modified:
			this.updateButton.Enabled = true;
			this.editButton.Enabled = true;
			this.saveButton.Enabled = true;
			this.deleteButton.Enabled = false;
			this.closeButton.Enabled = true;
			this.approveButton.Enabled = true;
			this.rejectButton.Enabled = true;
			this.archiveButton.Enabled = true;
			this.saveButton.Image = ImageResources.GetImage059();
			this.saveButton.Text = StringLookup.Get(-374574324);
			return;
		// View clears the form through LoadNewRecord before locking it. LoadNewRecord sets
		// NewStatus, so ViewStatus is set after it and is the status that stays.
		case ValueConverter.EditMode.View:
			this.updateButton.Enabled = true;
			this.editButton.Enabled = false;
			this.saveButton.Enabled = false;
			this.deleteButton.Enabled = false;
			this.editButton2.Enabled = false;
			this.deleteButton2.Enabled = false;
			this.closeButton.Enabled = false;
			this.approveButton.Enabled = true;
			this.rejectButton.Enabled = true;
			this.archiveButton.Enabled = false;
			this.saveButton.Image = ImageResources.GetImage008();
			this.LoadNewRecord();
			this.saveButton.Text = StringLookup.Get(-374583887);
			this.SetReadOnlyState(true);
			ValueConverter.SetStatus(ValueConverter.ViewStatus);
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Resets the form to a blank new record: rereads configuration codes, clears editors and
	/// per-document fields, refills the lookups, rebuilds all three tables, computes the due date,
	/// applies display formats and binds the grid.
	/// </summary>
	private void LoadNewRecord()
	{
		// A fresh ConfigReader replaces the one from the constructor each time, and all nine codes
		// are reread from it.
		this.configReader = new ConfigReader();
		this.channelCode = this.configReader.ReadValue(StringLookup.Get(-374575645));
		this.branchCode = this.configReader.ReadValue(StringLookup.Get(-374575721));
		this.costCentre = this.configReader.ReadValue(StringLookup.Get(-374575536));
		this.projectCode = this.configReader.ReadValue(StringLookup.Get(-374575631));
		this.jobCode = this.configReader.ReadValue(StringLookup.Get(-374575832));
		this.segmentOne = this.configReader.ReadValue(StringLookup.Get(-374575651));
		this.segmentTwo = this.configReader.ReadValue(StringLookup.Get(-374575684));
		this.segmentThree = this.configReader.ReadValue(StringLookup.Get(-374575736));
		this.filterCode = this.configReader.ReadValue(StringLookup.Get(-374575976));
		this.codeEdit.Text = string.Empty;
		this.accountEdit.EditValue = AppSettings.DefaultAccount;
		this.documentDateEdit.EditValue = DateTime.Now;
		this.categoryLookUp.EditValue = string.Empty;
		this.documentTypeComboBox.Text = string.Empty;
		this.amountEdit.EditValue = 0m;
		this.totalEdit.EditValue = 0m;
		this.discountEdit.EditValue = 0m;
		this.memoEdit.EditValue = 0m;
		this.unitPriceEdit.EditValue = 0m;
		this.discountEdit2.EditValue = 0m;
		this.rateEdit.EditValue = AppSettings.DefaultRate;
		this.searchEdit.EditValue = string.Empty;
		this.SecondSumEdit.EditValue = 0m;
		this.departmentEdit.Text = string.Empty;
		// The grid is detached here, before the tables are rebuilt; it is bound to the new
		// ruleTable near the end of this method.
		this.dataGrid.DataSource = null;
		this.descriptionEdit.EditValue = PermissionChecker.BranchId;
		this.costEdit.EditValue = 0m;
		this.photoBox.Image = null;
		this.currentKey = string.Empty;
		this.lastCategory = string.Empty;
		this.agentCode = string.Empty;
		this.contactName = string.Empty;
		this.contactPhone = string.Empty;
		this.contactEmail = string.Empty;
		this.discountRate = 0.0;
		this.taxRate = 0.0;
		this.freightCharge = 0.0;
		this.closingBalance = 0.0;
		this.creditLimit = 0.0;
		this.discountAmount = 0.0;
		this.lineTax = 0.0;
		this.adjustmentAmount = 0.0;
		this.lineOtherCharge = 0.0;
		this.approver = string.Empty;
		this.memoText = string.Empty;
		this.releaseNote = string.Empty;
		this.carrierCode = string.Empty;
		ValueConverter.SetStatus(ValueConverter.NewStatus);
		this.allocationEngine.FillDocumentTypes(this.documentTypeComboBox);
		this.allocationEngine.FillLookup(this.categoryLookUp, StringLookup.Get(-374476925));
		this.allocationEngine.FillLookup(this.ownerLookUp, StringLookup.Get(-374476902));
		this.allocationEngine.FillStatuses(this.statusCombo);
		this.BuildResultTable();
		this.BuildDetailTable();
		this.BuildHistoryTable();
		// Taken after FillStatuses, so it holds whatever text the status combo shows once it is
		// filled.
		this.currentStatus = this.statusCombo.Text;
		this.extraPanel.Visible = AppSettings.ShowExtraPanel;
		// The due days are looked up for the default category, which the lookup is given just below.
		int num = this.allocationEngine.GetDueDays(Convert.ToString(AppSettings.DefaultCategory));
		// A result of 0 means no due days were found, so the application default applies. For
		// example, with GetDueDays returning 0 and DefaultDueDays of 30, documentDate becomes 30
		// days after the date set in documentDateEdit above. This depends on documentDateEdit
		// having been set to DateTime.Now earlier in this method.
		if (num.Equals(0))
		{
			this.documentDate = this.documentDateEdit.DateTime.AddDays((double)AppSettings.DefaultDueDays);
		}
		else
		{
			this.documentDate = this.documentDateEdit.DateTime.AddDays((double)num);
		}
		this.categoryLookUp.EditValue = AppSettings.DefaultCategory;
		this.lastCategory = Convert.ToString(this.categoryLookUp.EditValue);
		this.quantityEdit.EditValue = 0m;
		ValueConverter.ApplyStandardFormat(this.quantityEdit);
		ValueConverter.ApplyRateFormat(this.amountEdit);
		ValueConverter.ApplyPercentFormat(this.totalEdit);
		ValueConverter.ApplyStandardFormat(this.discountEdit);
		ValueConverter.ApplyCurrencyFormat(this.memoEdit);
		ValueConverter.ApplyStandardFormat(this.unitPriceEdit);
		ValueConverter.ApplyStandardFormat(this.costEdit);
		ValueConverter.ApplyStandardFormat(this.discountEdit2);
		ValueConverter.ApplyStandardFormat(this.rateEdit);
		ValueConverter.ApplyStandardFormat(this.SecondSumEdit);
		ValueConverter.ApplyRateFormat(this.descriptionRepository);
		ValueConverter.ApplyRateFormat(this.priceRepository);
		ValueConverter.ApplyRateFormat(this.amountRepository);
		ValueConverter.ApplyStandardFormat(this.rateRepository);
		ValueConverter.ApplyStandardFormat(this.countRepository);
		ValueConverter.ApplyStandardFormat(this.unitRepository);
		ValueConverter.ApplyStandardFormat(this.subtotalRepository);
		ValueConverter.ApplyAlternateFormat(this.quantityRepository);
		ValueConverter.ApplyStandardFormat(this.statusColumn);
		ValueConverter.ApplyStandardFormat(this.nameColumn);
		ValueConverter.ApplyStandardFormat(this.dateColumn);
		ValueConverter.ApplyAlternateFormat(this.amountColumn);
		ValueConverter.ApplyAlternateFormat(this.countColumn);
		ValueConverter.ApplyAlternateFormat(this.unitColumn);
		ValueConverter.ApplyAlternateFormat(this.subtotalColumn);
		ValueConverter.ApplyAlternateFormat(this.noteColumn);
		ValueConverter.ApplyRateFormat(this.extraColumn);
		// The date editor gets the alternate format only for a new document; every other mode gets
		// the standard format.
		if (this.editState == ValueConverter.EditMode.Insert)
		{
			ValueConverter.ApplyAlternateFormat(this.documentDateEdit);
		}
		else
		{
			ValueConverter.ApplyStandardFormat(this.documentDateEdit);
		}
		this.editableColumn.OptionsColumn.AllowEdit = true;
		this.dataGrid.DataSource = this.ruleTable;
		this.includeInactive = AppSettings.IncludeInactive;
		// The audit log is reset before it is configured, so each new record starts a fresh log
		// with the current user and source.
		AuditLog.Reset();
		AuditLog.Configure(AppSettings.AuditUser, AppSettings.AuditSource);
		this.changeHandled = false;
		this.extraColumn.Visible = AppSettings.ShowExtraColumn;
		this.lockColumn.Visible = AppSettings.ShowLockColumn;
		this.createdColumn.Visible = AppSettings.ShowCreatedColumn;
	}

	/// <summary>
	/// Applies readOnly to the header editors and buttons, then lets each permission check override
	/// parts of it. A positive check forces the matching controls locked or disabled even when
	/// readOnly is false. Later assignments win, so totalEdit and discountEdit end up set by the
	/// fourth check, not by the generic lines above it.
	/// </summary>
	private void SetReadOnlyState(bool readOnly)
	{
		// When this check returns true, the code and date editors are read-only in every mode.
		bool restricted = this.permissionChecker.CheckPermission(StringLookup.Get(-374769202), PermissionChecker.AccessLevel.Edit, true);
		if (restricted)
		{
			this.codeEdit.Properties.ReadOnly = true;
			this.documentDateEdit.Properties.ReadOnly = true;
		}
		else
		{
			this.codeEdit.Properties.ReadOnly = readOnly;
			this.documentDateEdit.Properties.ReadOnly = readOnly;
		}
		this.categoryLookUp.Properties.ReadOnly = readOnly;
		this.ownerLookUp.Properties.ReadOnly = readOnly;
		this.documentTypeComboBox.Properties.ReadOnly = readOnly;
		this.amountEdit.Properties.ReadOnly = readOnly;
		this.statusCombo.Properties.ReadOnly = readOnly;
		this.costEdit.Properties.ReadOnly = readOnly;
		this.totalEdit.Properties.ReadOnly = readOnly;
		this.discountEdit.Properties.ReadOnly = readOnly;
		this.memoEdit.Properties.ReadOnly = readOnly;
		this.unitPriceEdit.Properties.ReadOnly = readOnly;
		this.quantityEdit.Properties.ReadOnly = readOnly;
		this.discountEdit2.Properties.ReadOnly = readOnly;
		this.departmentEdit.Properties.ReadOnly = readOnly;
		this.searchEdit.Properties.ReadOnly = readOnly;
		this.rateEdit.Properties.ReadOnly = readOnly;
		this.removeButton.Enabled = !readOnly;
		this.addButton.Enabled = !readOnly;
		this.reportButton.Enabled = !readOnly;
		this.previousButton.Enabled = !readOnly;
		this.restoreButton.Enabled = !readOnly;
		this.archiveButton.Enabled = !readOnly;
		restricted = this.permissionChecker.CheckPermission(StringLookup.Get(-374802446), PermissionChecker.AccessLevel.View, false);
		if (restricted)
		{
			this.clearButton.Enabled = false;
			this.browseButton.Enabled = false;
			this.lookupButton.Enabled = false;
		}
		else
		{
			this.clearButton.Enabled = !readOnly;
			this.browseButton.Enabled = !readOnly;
			this.lookupButton.Enabled = !readOnly;
		}
		// isLocked records the result of this check alongside the date column's read-only state.
		restricted = this.permissionChecker.CheckPermission(StringLookup.Get(-374782546), PermissionChecker.AccessLevel.View, false);
		if (restricted)
		{
			this.dateColumn.OptionsColumn.ReadOnly = true;
			this.isLocked = true;
		}
		else
		{
			this.dateColumn.OptionsColumn.ReadOnly = false;
			this.isLocked = false;
		}
		// When this check returns true, the four amount-type grid columns and the total and
		// discount editors are locked regardless of readOnly, and isActive records that.
		restricted = this.permissionChecker.CheckPermission(StringLookup.Get(-374782533), PermissionChecker.AccessLevel.View, false);
		if (restricted)
		{
			this.amountColumn.OptionsColumn.ReadOnly = true;
			this.countColumn.OptionsColumn.ReadOnly = true;
			this.unitColumn.OptionsColumn.ReadOnly = true;
			this.subtotalColumn.OptionsColumn.ReadOnly = true;
			this.totalEdit.Properties.ReadOnly = true;
			this.discountEdit.Properties.ReadOnly = true;
			this.totalEdit.Enabled = false;
			this.discountEdit.Enabled = false;
			this.isActive = true;
		}
		else
		{
			this.amountColumn.OptionsColumn.ReadOnly = false;
			this.countColumn.OptionsColumn.ReadOnly = false;
			this.unitColumn.OptionsColumn.ReadOnly = false;
			this.subtotalColumn.OptionsColumn.ReadOnly = false;
			this.totalEdit.Properties.ReadOnly = readOnly;
			this.discountEdit.Properties.ReadOnly = readOnly;
			this.totalEdit.Enabled = !readOnly;
			this.discountEdit.Enabled = !readOnly;
			this.isActive = false;
		}
		restricted = this.permissionChecker.CheckPermission(StringLookup.Get(-374772434), PermissionChecker.AccessLevel.View, false);
		// The approve and reject buttons are hidden when this check returns false. This method
		// never sets Visible back to true, so once hidden they stay hidden.
		if (!restricted)
		{
			this.approveButton.Visible = false;
			this.rejectButton.Visible = false;
		}
		restricted = this.permissionChecker.CheckPermission(StringLookup.Get(-374782585), PermissionChecker.AccessLevel.View, false);
		if (restricted)
		{
			this.previewButton.Enabled = false;
		}
		else
		{
			this.previewButton.Enabled = !readOnly;
		}
		this.nextButton.Enabled = !readOnly;
		this.dataGrid.Enabled = !readOnly;
	}

	/// <summary>
	/// Each of five grid columns can always take focus when its AppSettings flag is set; otherwise
	/// focus follows the argument. For example, with FocusDateColumn false and an argument of
	/// false, the date column cannot take focus.
	/// </summary>
	private void SetColumnFocus(bool text)
	{
		if (AppSettings.FocusNameColumn)
		{
			this.nameColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			this.nameColumn.OptionsColumn.AllowFocus = text;
		}
		if (AppSettings.FocusCategoryColumn)
		{
			this.categoryColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			this.categoryColumn.OptionsColumn.AllowFocus = text;
		}
		if (AppSettings.FocusDateColumn)
		{
			this.dateColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			this.dateColumn.OptionsColumn.AllowFocus = text;
		}
		if (AppSettings.FocusAmountColumn)
		{
			this.amountColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			this.amountColumn.OptionsColumn.AllowFocus = text;
		}
		if (AppSettings.FocusExtraColumn)
		{
			this.extraColumn.OptionsColumn.AllowFocus = true;
			return;
		}
		this.extraColumn.OptionsColumn.AllowFocus = text;
	}

	/// <summary>
	/// Switches the grid between two column layouts by selected tab. A VisibleIndex of -1 hides a
	/// column. The amount column appears in both layouts, at position 7 on the detail tab and 3 on
	/// the summary tab. If neither tab is selected, the layout is left unchanged.
	/// </summary>
	private void ApplyTabColumns()
	{
		if (this.mainTabs.SelectedTabPage == this.detailTabPage)
		{
			this.statusColumn.Visible = true;
			this.nameColumn.Visible = true;
			this.dateColumn.Visible = true;
			this.categoryColumn.Visible = true;
			this.noteColumn.Visible = true;
			this.countColumn.Visible = false;
			this.unitColumn.Visible = false;
			this.subtotalColumn.Visible = false;
			// The editable column accepts input only in the detail layout; the summary layout
			// makes it read-only.
			this.editableColumn.OptionsColumn.AllowEdit = true;
			this.indexColumn.VisibleIndex = 0;
			this.editableColumn.VisibleIndex = 1;
			this.codeColumn.VisibleIndex = 2;
			this.statusColumn.VisibleIndex = 3;
			this.nameColumn.VisibleIndex = 4;
			this.categoryColumn.VisibleIndex = 5;
			this.dateColumn.VisibleIndex = 6;
			this.amountColumn.VisibleIndex = 7;
			this.noteColumn.VisibleIndex = 8;
			this.countColumn.VisibleIndex = -1;
			this.unitColumn.VisibleIndex = -1;
			this.subtotalColumn.VisibleIndex = -1;
			return;
		}
		if (this.mainTabs.SelectedTabPage == this.summaryTab)
		{
			this.statusColumn.Visible = false;
			this.nameColumn.Visible = false;
			this.dateColumn.Visible = false;
			this.categoryColumn.Visible = false;
			this.noteColumn.Visible = false;
			this.countColumn.Visible = true;
			this.unitColumn.Visible = true;
			this.subtotalColumn.Visible = true;
			this.editableColumn.OptionsColumn.AllowEdit = false;
			this.indexColumn.VisibleIndex = 0;
			this.editableColumn.VisibleIndex = 1;
			this.codeColumn.VisibleIndex = 2;
			this.amountColumn.VisibleIndex = 3;
			this.countColumn.VisibleIndex = 4;
			this.unitColumn.VisibleIndex = 5;
			this.subtotalColumn.VisibleIndex = 6;
			this.statusColumn.VisibleIndex = -1;
			this.nameColumn.VisibleIndex = -1;
			this.categoryColumn.VisibleIndex = -1;
			this.dateColumn.VisibleIndex = -1;
			this.noteColumn.VisibleIndex = -1;
		}
	}

	/// <summary>
	/// Only Modified drops back to Edit and refreshes the buttons. Every other mode is left
	/// unchanged.
	/// </summary>
	private void ReturnToEditMode()
	{
		if (this.editState == ValueConverter.EditMode.Modified)
		{
			this.editState = ValueConverter.EditMode.Edit;
			this.ApplyModeButtons();
		}
	}

	private void ShowTotalMessage()
	{
		double value = Convert.ToDouble(this.quantityEdit.EditValue);
		AuditLog.Write(StringLookup.Get(-374772422), value.ToString(StringLookup.Get(-374582079)));
	}

	private void RefreshOpenMainWindows()
	{
		// Matches open forms by Name only. A form with that name that is not a RefreshableForm2
		// makes the cast throw InvalidCastException.
		foreach (object obj in Application.OpenForms)
		{
			Form form = (Form)obj;
			if (form.Name.Equals(StringLookup.Get(-374772469)))
			{
				RefreshableForm2 refreshable = (RefreshableForm2)form;
				refreshable.RefreshData();
			}
		}
	}

	/// <summary>
	/// LoadNewRecord must run first because it blanks codeEdit. The next number is written after
	/// that, and currentNumber is copied from the editor so the two match.
	/// </summary>
	private void LoadDefaultCode()
	{
		this.LoadNewRecord();
		this.codeEdit.Text = this.changeLog.NextNumber();
		this.currentNumber = this.codeEdit.Text;
	}

	/// <summary>
	/// Passes the agent and contact strings to GetAgentRates, which fills four rates, four modes
	/// and four kinds by reference into the fields below. RecalculateRates runs only after all
	/// twelve are filled.
	/// </summary>
	private void ReadCurrentValues()
	{
		this.allocationEngine.GetAgentRates(this.agentCode, this.contactName, this.contactPhone, this.contactEmail, ref this.FirstRate, ref this.SecondRate, ref this.ThirdRate, ref this.FourthRate, ref this.FirstMode, ref this.SecondMode, ref this.ThirdMode, ref this.FourthMode, ref this.FirstKind, ref this.SecondKind, ref this.ThirdKind, ref this.FourthKind);
		this.RecalculateRates();
	}

	private DataAccess documentStore;

	private AllocationEngine allocationEngine;

	private ConfigReader configReader;

	private ReferenceUpdater2 changeLog;

	private RecordGateway ledgerService;

	private BalanceCalculator balanceCalculator;

	private ReportCalculator priceCalculator;

	/// <summary>
	/// Grid data source, rebuilt by BuildResultTable each time LoadNewRecord runs.
	/// </summary>
	private DataTable ruleTable;

	private DataTable lookupTable;

	private DataTable detailTable;

	private int rowSequence;

	private bool showDetailDialog;

	private PermissionChecker permissionChecker;

	private double discountRate;

	private double taxRate;

	private double freightCharge;

	private double closingBalance;

	private int FirstMode;

	private int SecondMode;

	private int ThirdMode;

	private int FourthMode;

	private int FirstKind;

	private int SecondKind;

	private int ThirdKind;

	private int FourthKind;

	/// <summary>
	/// The FirstRate to FourthRate fields, with their Mode and Kind counterparts, are filled
	/// together by ReadCurrentValues through ref arguments.
	/// </summary>
	private double FirstRate;

	private double SecondRate;

	private double ThirdRate;

	private double FourthRate;

	private double creditLimit;

	private double discountAmount;

	private double lineTax;

	private double adjustmentAmount;

	private double lineOtherCharge;

	private double baseAmount;

	private double grossWeight;

	private bool includeInactive;

	/// <summary>
	/// Chosen by the constructor used and moved from Modified back to Edit by ReturnToEditMode.
	/// ApplyModeButtons and HandleLoad both branch on it.
	/// </summary>
	private ValueConverter.EditMode editState;

	private bool hasFocusedOnce;

	private bool changeHandled;

	private IContainer components;

	private PanelControl topPanel;

	private Panel contentPanel;

	private SimpleButton saveButton;

	private SimpleButton cancelButton;

	private SimpleButton deleteButton;

	private GridControl dataGrid;

	private GridView dataView;

	private DateEdit documentDateEdit;

	private TextEdit codeEdit;

	private ComboBoxEdit documentTypeComboBox;

	private TextEdit codeEditor;

	private TextEdit descriptionEdit;

	private TextEdit memoEdit;

	private TextEdit totalEdit;

	private TextEdit quantityEdit;

	private TextEdit unitPriceEdit;

	private TextEdit discountEdit;

	private TextEdit costEdit;

	private LabelControl nameLabel;

	private LabelControl categoryLabel;

	private LabelControl amountLabel;

	private LabelControl noteLabel;

	private GridColumn indexColumn;

	private GridColumn editableColumn;

	private GridColumn codeColumn;

	private GridColumn nameColumn;

	private GridColumn categoryColumn;

	private GridColumn dateColumn;

	private GridColumn amountColumn;

	private GridColumn noteColumn;

	private SimpleButton addButton;

	private SimpleButton editButton;

	private SimpleButton updateButton;

	private SimpleButton removeButton;

	private GridColumn selectColumn;

	private GridColumn flagColumn;

	private Timer refreshTimer;

	private PictureEdit photoBox;

	private TextEdit amountEdit;

	private RepositoryItemTextEdit amountRepository;

	private RepositoryItemTextEdit priceRepository;

	private RepositoryItemTextEdit rateRepository;

	private TextEdit discountEdit2;

	private GridColumn statusColumn;

	private RepositoryItemTextEdit descriptionRepository;

	private TextEdit accountEdit;

	private SimpleButton editButton2;

	private GridColumn sortColumn;

	private LookUpEdit categoryLookUp;

	private GridColumn linkColumn;

	private Panel leftPanel;

	private Panel rightPanel;

	private Panel innerPanel;

	private Panel extraPanel;

	private LabelControl balanceLabel;

	private LabelControl totalLabel;

	private LabelControl dueLabel;

	private LabelControl paidLabel;

	private LabelControl statusLabel;

	private LabelControl periodLabel;

	private LabelControl referenceLabel;

	private GridColumn extraColumn;

	private TextEdit departmentEdit;

	private SimpleButton browseButton;

	private SimpleButton clearButton;

	private SimpleButton lookupButton;

	private RepositoryItemTextEdit quantityRepository;

	private LabelControl unitLabel;

	private ComboBoxEdit statusCombo;

	private RepositoryItemComboBox typeRepository;

	private RepositoryItemTextEdit remarkRepository;

	private LabelControl remarkLabel;

	private LookUpEdit ownerLookUp;

	private SimpleButton reportButton;

	private Panel detailPanel;

	private Panel summaryPanel;

	private XtraTabControl mainTabs;

	private XtraTabPage detailTabPage;

	private XtraTabPage summaryTab;

	private GridColumn countColumn;

	private GridColumn unitColumn;

	private GridColumn subtotalColumn;

	private RepositoryItemTextEdit countRepository;

	private RepositoryItemTextEdit unitRepository;

	private RepositoryItemTextEdit subtotalRepository;

	private SimpleButton deleteButton2;

	private GridColumn sumColumn;

	private SimpleButton previewButton;

	private SimpleButton closeButton;

	private LabelControl summaryLabel;

	private LabelControl footnoteLabel;

	private TextEdit rateEdit;

	private TextEdit searchEdit;

	private SimpleButton nextButton;

	private SimpleButton previousButton;

	private SimpleButton firstButton;

	private TextEdit SecondSumEdit;

	private SimpleButton approveButton;

	private SimpleButton rejectButton;

	private SimpleButton archiveButton;

	private SimpleButton restoreButton;

	private LabelControl messageLabel;

	private GridColumn createdColumn;

	private GridColumn lockColumn;

	/// <summary>
	/// Starts true, then SetReadOnlyState overwrites it with the result of the amount-column
	/// permission check.
	/// </summary>
	private bool isActive = true;

	/// <summary>
	/// Starts true, then SetReadOnlyState overwrites it with the result of the date-column
	/// permission check.
	/// </summary>
	private bool isLocked = true;

	private bool isHeaderLocked = true;

	private string recordTypeCode = StringLookup.Get(-374470605);

	private string detailKey = StringLookup.Get(-374819827);

	/// <summary>
	/// Passed to the ReferenceUpdater2 built in each constructor. Field initializers run first, so
	/// it already holds its value there.
	/// </summary>
	private string detailCaption = StringLookup.Get(-374456969);

	private string initialKey = StringLookup.Get(-374772263);

	private string currentKey = string.Empty;

	/// <summary>
	/// The document number: the constructor argument in Edit mode, or the value from
	/// changeLog.NextNumber in Insert mode.
	/// </summary>
	private string currentNumber = string.Empty;

	private string currentStatus = string.Empty;

	private string channelCode = string.Empty;

	private string branchCode = string.Empty;

	private string costCentre = string.Empty;

	private string projectCode = string.Empty;

	private string jobCode = string.Empty;

	private string segmentOne = string.Empty;

	private string segmentTwo = string.Empty;

	private string segmentThree = string.Empty;

	private string filterCode = string.Empty;

	private string agentCode = string.Empty;

	private string contactName = string.Empty;

	private string contactPhone = string.Empty;

	private string contactEmail = string.Empty;

	private string approver = string.Empty;

	private string memoText = string.Empty;

	private string releaseNote = string.Empty;

	private string carrierCode = string.Empty;

	/// <summary>
	/// The due date computed by LoadNewRecord from the category's due days or the application
	/// default. It starts as today only until the first LoadNewRecord.
	/// </summary>
	private DateTime documentDate = DateTime.Today;

	private DocumentContext headerInfo = new DocumentContext();

	private DocumentContext originalBuffer = new DocumentContext();

	/// <summary>
	/// Set by LoadNewRecord to the default category just assigned to the lookup, and cleared to
	/// empty earlier in the same method.
	/// </summary>
	private string lastCategory = string.Empty;

	private bool isRecalcPending = true;
}
