/*
 * Edits one invoice-style document held as a header record, a set of detail lines, serial rows and
 * payment rows, entered through a DevExpress form and grid. Loading fills in-memory DataTables
 * from queries. Grid events keep each line's amount and the header totals current, and they tag
 * each line's status so the save knows whether to insert it, fully update it or only renumber it.
 * Saving and deleting each build one RecordWriter batch of queued commands, including stock,
 * serial and balance side effects from helper classes, and run it with a single Execute call. The
 * editMode field decides the enabled buttons and the save path, moving between New, Edit, View and
 * Closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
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

/// <summary>
/// All document state lives in instance fields: the three tables, the mode, the account codes and
/// the remembered warehouse. Each open instance of the form therefore carries its own lines and
/// payments.
/// </summary>
public sealed class InvoiceEntryForm : XtraForm
{
	/// <summary>
	/// Opens the form for a new document. The mode is set before ApplyMode so the New button layout
	/// applies; the number itself is assigned later, in OnFormLoad. Field initializers have already
	/// run, so transactionType already holds its value when it is passed to ReferenceUpdater2.
	/// </summary>
	public InvoiceEntryForm()
	{
		this.InitializeComponent();
		this.editMode = ValueConverter.EditMode.New;
		this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
		this.permissionChecker = new PermissionChecker();
		this.recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
		this.referenceUpdater = new ReferenceUpdater2(this.transactionType);
		this.allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
		this.configReader = new ConfigReader();
		this.balanceCalculator = new BalanceCalculator();
		this.ApplyMode();
		this.currentNumber = string.Empty;
	}

	/// <summary>
	/// Opens an existing document by number. Only the number is stored here. The read happens in
	/// OnFormLoad, which calls LoadDocument after ResetForm so the loaded values overwrite the
	/// defaults rather than the other way round.
	/// </summary>
	public InvoiceEntryForm(string number)
	{
		this.InitializeComponent();
		this.editMode = ValueConverter.EditMode.Edit;
		this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
		this.permissionChecker = new PermissionChecker();
		this.recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
		this.referenceUpdater = new ReferenceUpdater2(this.transactionType);
		this.allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
		this.configReader = new ConfigReader();
		this.balanceCalculator = new BalanceCalculator();
		this.ApplyMode();
		this.currentNumber = number;
	}

	/// <summary>
	/// ResetForm runs first in both modes, so the tables, combos and formats exist before a number
	/// is assigned or a document is loaded into them.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		this.ResetForm();
		if (this.editMode == ValueConverter.EditMode.New)
		{
			this.AssignNewNumber();
		}
		else if (this.editMode == ValueConverter.EditMode.Edit)
		{
			// Unlocks the editors before the load. LoadDocument then switches to View and may lock
			// the account, currency and rate again when payments exist.
			this.SetReadOnly(false);
			this.LoadDocument(this.currentNumber);
		}
		// When currency handling is off, the currency and rate editors are hidden.
		// OnCurrencyChanged also returns early in that case, so the rate keeps whatever ResetForm
		// or the loaded header set.
		if (!AppSettings.UseCurrency)
		{
			this.currencyCombo.Visible = false;
			this.rateEdit.Visible = false;
			this.currencyLabel.Visible = false;
			this.rateLabel.Visible = false;
		}
	}

	/// <summary>
	/// Rebuilds the in-memory line table with the column set that LoadDetails fills and
	/// SaveDocument reads. Columns added without a type hold strings and the typed ones hold
	/// doubles. lastLineNumber is reset here because it tracks the highest key sequence in this
	/// table.
	/// </summary>
	private void CreateDetailTable()
	{
		this.detailTable = null;
		this.detailTable = new DataTable(StringLookup.Get(-374597183));
		this.detailTable.Columns.Add(StringLookup.Get(-374597164));
		this.detailTable.Columns.Add(StringLookup.Get(-374597339));
		this.detailTable.Columns.Add(StringLookup.Get(-374521051));
		this.detailTable.Columns.Add(StringLookup.Get(-374572288));
		this.detailTable.Columns.Add(StringLookup.Get(-374597320));
		this.detailTable.Columns.Add(StringLookup.Get(-374550112));
		this.detailTable.Columns.Add(StringLookup.Get(-374602098));
		this.detailTable.Columns.Add(StringLookup.Get(-374446797), typeof(double));
		this.detailTable.Columns.Add(StringLookup.Get(-374802506), typeof(double));
		this.detailTable.Columns.Add(StringLookup.Get(-374601142), typeof(double));
		this.detailTable.Columns.Add(StringLookup.Get(-374550140));
		this.detailTable.Columns.Add(StringLookup.Get(-374550213), typeof(double));
		this.detailTable.Columns.Add(StringLookup.Get(-374521268), typeof(double));
		this.detailTable.Columns.Add(StringLookup.Get(-374600381), typeof(double));
		this.detailTable.Columns.Add(StringLookup.Get(-374436580), typeof(double));
		this.detailTable.Columns.Add(StringLookup.Get(-374802553));
		this.detailTable.Columns.Add(StringLookup.Get(-374550727));
		this.detailTable.Columns.Add(StringLookup.Get(-374802452));
		this.lastLineNumber = 0;
	}

	/// <summary>
	/// Serial rows link to lines through the key column they share with the detail table.
	/// CountSerials and RemoveRows match on that column.
	/// </summary>
	private void CreateSerialTable()
	{
		this.serialTable = null;
		this.serialTable = new DataTable(StringLookup.Get(-374537635));
		this.serialTable.Columns.Add(StringLookup.Get(-374597164));
		this.serialTable.Columns.Add(StringLookup.Get(-374801493));
		this.serialTable.Columns.Add(StringLookup.Get(-374597339));
		this.serialTable.Columns.Add(StringLookup.Get(-374550112));
		this.serialTable.Columns.Add(StringLookup.Get(-374851023));
	}

	/// <summary>
	/// Holds payment rows for QueuePaymentChanges and SumPayments. The last double column holds the
	/// amount that LoadPayments copies from each stored payment.
	/// </summary>
	private void CreatePaymentTable()
	{
		this.paymentTable = null;
		this.paymentTable = new DataTable(StringLookup.Get(-374807823));
		this.paymentTable.Columns.Add(StringLookup.Get(-374807871));
		this.paymentTable.Columns.Add(StringLookup.Get(-374600762), typeof(DateTime));
		this.paymentTable.Columns.Add(StringLookup.Get(-374586843));
		this.paymentTable.Columns.Add(StringLookup.Get(-374807854), typeof(double));
		this.paymentTable.Columns.Add(StringLookup.Get(-374808031), typeof(double));
	}

	/// <summary>
	/// Sets the buttons for the current editMode. New leaves printing and crediting off because
	/// nothing is stored yet. View disables saving until MarkChanged moves the form to Edit. Closed
	/// is entered after a delete; it clears the form and locks every editor. Edit and View don't
	/// call SetReadOnly, so whatever lock state the caller left stays in place.
	/// </summary>
	private void ApplyMode()
	{
		switch (this.editMode)
		{
		case ValueConverter.EditMode.New:
			this.newButton.Enabled = false;
			this.printButton.Enabled = false;
			this.deleteButton.Enabled = true;
			this.saveButton.Enabled = true;
			this.creditButton.Enabled = false;
			// In New the delete button gets the same image and text as in Closed, because delete
			// there only releases the number that NextNumber issued.
			this.deleteButton.Image = ImageResources.GetImage008();
			this.deleteButton.Text = StringLookup.Get(-374583887);
			this.SetReadOnly(false);
			return;
		case ValueConverter.EditMode.Edit:
			this.newButton.Enabled = true;
			this.printButton.Enabled = true;
			this.deleteButton.Enabled = true;
			this.saveButton.Enabled = true;
			this.deleteButton.Image = ImageResources.GetImage059();
			this.deleteButton.Text = StringLookup.Get(-374574324);
			return;
		case ValueConverter.EditMode.View:
			this.newButton.Enabled = true;
			this.printButton.Enabled = true;
			this.deleteButton.Enabled = true;
			this.saveButton.Enabled = false;
			this.deleteButton.Image = ImageResources.GetImage059();
			this.deleteButton.Text = StringLookup.Get(-374574324);
			return;
		case ValueConverter.EditMode.Closed:
			this.newButton.Enabled = true;
			this.printButton.Enabled = false;
			this.deleteButton.Enabled = false;
			this.saveButton.Enabled = false;
			this.creditButton.Enabled = false;
			this.deleteButton.Image = ImageResources.GetImage008();
			// ResetForm runs before SetReadOnly(true), so the cleared values are in place when the
			// editors lock.
			this.ResetForm();
			this.deleteButton.Text = StringLookup.Get(-374583887);
			this.SetReadOnly(true);
			ValueConverter.ShowHint(ValueConverter.DeletedHint);
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Returns the form to blank defaults. It rereads the four account codes from configuration,
	/// clears the header editors, refills the warehouse, currency and account lists, recreates the
	/// three tables and reapplies the numeric formats. It does not touch editMode, so every caller
	/// sets the mode itself before or after this call.
	/// </summary>
	private void ResetForm()
	{
		this.configReader = new ConfigReader();
		this.taxAccountCode = this.configReader.Read(StringLookup.Get(-374575251));
		this.shippingAccountCode = this.configReader.Read(StringLookup.Get(-374575306));
		this.totalAccountCode = this.configReader.Read(StringLookup.Get(-374575358));
		this.includeAccountCode = this.configReader.Read(StringLookup.Get(-374575976));
		this.numberEdit.Text = string.Empty;
		this.userEdit.EditValue = AppSettings.CashierName;
		this.dateEdit.EditValue = DateTime.Now;
		this.accountLookup.EditValue = string.Empty;
		this.currencyCombo.Text = string.Empty;
		this.rateEdit.EditValue = new decimal(0);
		this.taxPercentEdit.EditValue = new decimal(0);
		this.taxAmountEdit.EditValue = new decimal(0);
		this.shippingEdit.EditValue = new decimal(0);
		this.noteEdit.Text = string.Empty;
		this.detailGrid.DataSource = null;
		this.branchEdit.EditValue = PermissionChecker.BranchId;
		this.subtotalEdit.EditValue = new decimal(0);
		this.itemPicture.Image = null;
		ValueConverter.ShowHint(ValueConverter.IdleHint);
		// The combos are refilled before previousWarehouse is read, so that field holds whatever
		// the freshly filled warehouse combo shows.
		this.allocationEngine.FillWarehouses(this.warehouseCombo);
		this.allocationEngine.FillCurrencies(this.currencyCombo);
		this.allocationEngine.FillAccounts(this.accountLookup, StringLookup.Get(-374505869));
		this.CreateDetailTable();
		this.CreateSerialTable();
		this.CreatePaymentTable();
		// previousWarehouse records where the stored lines were posted. The edit save compares it
		// with the current combo text to decide whether stock must be moved.
		this.previousWarehouse = this.warehouseCombo.Text;
		this.previousAccount = string.Empty;
		this.paidAmount = 0.0;
		this.picturePanel.Visible = AppSettings.ShowItemPicture;
		this.grandTotalEdit.EditValue = new decimal(0);
		ValueConverter.ApplyDefaultFormat(this.grandTotalEdit);
		ValueConverter.ApplyDecimalFormat(this.rateEdit);
		ValueConverter.ApplyPercentFormat(this.taxPercentEdit);
		ValueConverter.ApplyDefaultFormat(this.taxAmountEdit);
		ValueConverter.ApplyDefaultFormat(this.subtotalEdit);
		ValueConverter.ApplyDefaultFormat(this.shippingEdit);
		ValueConverter.ApplyDecimalFormat(this.numberRepository);
		ValueConverter.ApplyDecimalFormat(this.priceRepository);
		ValueConverter.ApplyDecimalFormat(this.quantityRepository);
		ValueConverter.ApplyDefaultFormat(this.discountRepository);
		ValueConverter.ApplySecondaryFormat(this.taxRepository);
		ValueConverter.ApplyDefaultFormat(this.quantityColumn);
		ValueConverter.ApplyDefaultFormat(this.priceColumn);
		ValueConverter.ApplySecondaryFormat(this.discountColumn);
		ValueConverter.ApplyDefaultFormat(this.amountColumn);
		ValueConverter.ApplyDecimalFormat(this.taxColumn);
		// New documents use the secondary date format and existing ones the default format; what
		// those formats are is decided by ValueConverter.
		if (this.editMode == ValueConverter.EditMode.New)
		{
			ValueConverter.ApplySecondaryFormat(this.dateEdit);
		}
		else
		{
			ValueConverter.ApplyDefaultFormat(this.dateEdit);
		}
		// The grid is rebound after the tables are rebuilt. RecalculateTotals, RepriceLines and
		// SaveDocument read the lines through detailGrid.DataSource, not through detailTable
		// directly.
		this.detailGrid.DataSource = this.detailTable;
		this.itemCodeColumn.OptionsColumn.AllowEdit = true;
		this.addShippingToTotal = AppSettings.IncludeShipping;
		this.totalsDirty = false;
		this.taxColumn.Visible = AppSettings.ShowTaxColumn;
		this.noteColumn.Visible = AppSettings.ShowNoteColumn;
		this.groupColumn.Visible = AppSettings.ShowGroupColumn;
	}

	/// <summary>
	/// Locks or unlocks the header and grid editors, with two permission checks overriding the
	/// flag. When the first check returns true, the number and date stay read-only even in an
	/// editable document, which also makes a new save take its timestamp from FetchLastUpdateTime.
	/// When the second returns true, the tax, shipping and total account buttons stay disabled.
	/// </summary>
	private void SetReadOnly(bool readOnly)
	{
		bool flag = this.permissionChecker.IsAllowed(StringLookup.Get(-374792483), PermissionChecker.AccessLevel.LockHeader, true);
		if (flag)
		{
			this.numberEdit.Properties.ReadOnly = true;
			this.dateEdit.Properties.ReadOnly = true;
		}
		else
		{
			this.numberEdit.Properties.ReadOnly = readOnly;
			this.dateEdit.Properties.ReadOnly = readOnly;
		}
		this.accountLookup.Properties.ReadOnly = readOnly;
		this.currencyCombo.Properties.ReadOnly = readOnly;
		this.rateEdit.Properties.ReadOnly = readOnly;
		this.accountButton.Enabled = !readOnly;
		this.warehouseCombo.Properties.ReadOnly = readOnly;
		this.subtotalEdit.Properties.ReadOnly = readOnly;
		this.taxPercentEdit.Properties.ReadOnly = readOnly;
		this.taxAmountEdit.Properties.ReadOnly = readOnly;
		this.grandTotalEdit.Properties.ReadOnly = readOnly;
		this.shippingEdit.Properties.ReadOnly = readOnly;
		this.noteEdit.Properties.ReadOnly = readOnly;
		this.deleteRowButton.Enabled = !readOnly;
		flag = this.permissionChecker.IsAllowed(StringLookup.Get(-374802446), PermissionChecker.AccessLevel.View, false);
		if (flag)
		{
			this.shippingAccountButton.Enabled = false;
			this.totalAccountButton.Enabled = false;
			this.taxAccountButton.Enabled = false;
		}
		else
		{
			this.shippingAccountButton.Enabled = !readOnly;
			this.totalAccountButton.Enabled = !readOnly;
			this.taxAccountButton.Enabled = !readOnly;
		}
		this.shippingOptionButton.Enabled = !readOnly;
		this.detailGrid.Enabled = !readOnly;
	}

	/// <summary>
	/// Sets whether the quantity, unit, price, discount and tax cells can take focus. Each
	/// AppSettings flag that is true keeps its column focusable whatever the argument.
	/// OnDetailInitNewRow passes false when a new row starts on the item code, and
	/// OnDetailValidateRow passes true to restore them.
	/// </summary>
	private void SetColumnFocus(bool allowFocus)
	{
		if (AppSettings.FocusQuantity)
		{
			this.quantityColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			this.quantityColumn.OptionsColumn.AllowFocus = allowFocus;
		}
		if (AppSettings.FocusUnit)
		{
			this.unitColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			this.unitColumn.OptionsColumn.AllowFocus = allowFocus;
		}
		if (AppSettings.FocusPrice)
		{
			this.priceColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			this.priceColumn.OptionsColumn.AllowFocus = allowFocus;
		}
		if (AppSettings.FocusDiscount)
		{
			this.discountColumn.OptionsColumn.AllowFocus = true;
		}
		else
		{
			this.discountColumn.OptionsColumn.AllowFocus = allowFocus;
		}
		if (AppSettings.FocusTax)
		{
			this.taxColumn.OptionsColumn.AllowFocus = true;
			return;
		}
		this.taxColumn.OptionsColumn.AllowFocus = allowFocus;
	}

	/// <summary>
	/// Only a View document moves to Edit; New and Edit stay as they are. Every field-change
	/// handler comes through here, so a loaded document re-enables saving as soon as any editor
	/// changes.
	/// </summary>
	private void MarkChanged()
	{
		if (this.editMode == ValueConverter.EditMode.View)
		{
			this.editMode = ValueConverter.EditMode.Edit;
			this.ApplyMode();
		}
	}

	/// <summary>
	/// Asks each open form whose Name matches the list form's name to reload, so a saved or deleted
	/// document shows up there. The cast assumes that any form with that name is a
	/// DocumentListForm.
	/// </summary>
	private void RefreshListForms()
	{
		for (int i = 0; i < Application.OpenForms.Count; i++)
		{
			Form form = Application.OpenForms[i];
			if (form.Name.Equals(StringLookup.Get(-374792662)))
			{
				DocumentListForm listForm = (DocumentListForm)form;
				listForm.RefreshData();
			}
		}
	}

	/// <summary>
	/// Takes the next number from ReferenceUpdater2 and also stores it in currentNumber.
	/// SaveDocument later compares currentNumber with the edited text and queues a number change
	/// when the user typed a different one.
	/// </summary>
	private void AssignNewNumber()
	{
		this.numberEdit.Text = this.referenceUpdater.NextNumber();
		this.currentNumber = this.numberEdit.Text;
	}

	/// <summary>
	/// Sums the line amount column into the subtotal and the quantity column into totalQuantity. It
	/// applies the header tax percent to the subtotal and adds shipping only when
	/// addShippingToTotal is set, rounding to AppSettings.UserName digits. Example: lines of 100
	/// and 50 give a subtotal of 150 and, at tax 10, tax of 15; with shipping 5 the total is 170,
	/// without it 165. It ends with MarkChanged, so any recalculation switches a View document to
	/// Edit.
	/// </summary>
	private void RecalculateTotals()
	{
		DataTable dataTable = (DataTable)this.detailGrid.DataSource;
		double num = 0.0;
		double num2 = 0.0;
		double num4 = 0.0;
		double num5 = 0.0;
		double num6 = 0.0;
		this.totalQuantity = 0.0;
		this.totalCost = 0.0;
		// With no bound table, the totals editors keep their old values; only totalQuantity and
		// totalCost have been cleared.
		if (dataTable == null)
		{
			return;
		}
		foreach (DataRow dataRow in dataTable.Rows)
		{
			num += ValueConverter.ToDouble(dataRow[StringLookup.Get(-374600381)]);
			this.totalQuantity += ValueConverter.ToDouble(dataRow[StringLookup.Get(-374601142)]);
			num4 += ValueConverter.ToDouble(dataRow[StringLookup.Get(-374600381)]) * (ValueConverter.ToDouble(dataRow[StringLookup.Get(-374436580)]) / 100.0);
		}
		num = Math.Round(num, AppSettings.UserName);
		this.subtotalEdit.EditValue = num;
		num2 = num;
		double num7 = Convert.ToDouble(this.shippingEdit.EditValue);
		num6 = Math.Round(Convert.ToDouble(this.taxPercentEdit.EditValue) / 100.0 * num2, AppSettings.UserName);
		num2 += num6;
		this.taxAmountEdit.EditValue = num6;
		if (this.addShippingToTotal)
		{
			num5 = num2 + num7;
		}
		else
		{
			num5 = num2;
		}
		this.grandTotalEdit.EditValue = Math.Round(num5, AppSettings.UserName);
		this.MarkChanged();
	}

	/// <summary>
	/// Validates the header and lines, then builds one RecordWriter batch and executes it. New
	/// documents insert a header and every line. Edit documents update the header found by the old
	/// number, delete lines no longer in the grid, and insert, update or renumber the remaining
	/// lines by status. Serial and payment changes are queued last into the same batch, and on
	/// success the document is reloaded in View.
	/// </summary>
	private void SaveDocument()
	{
		// This permission is checked only when editing; a new document is saved without it.
		if (this.editMode == ValueConverter.EditMode.Edit && !this.permissionChecker.IsAllowed(StringLookup.Get(-374792483), PermissionChecker.AccessLevel.Edit, true))
		{
			return;
		}
		string text = string.Empty;
		string text2 = string.Empty;
		int num = -1;
		// text3 is the trimmed number written to the records. currentNumber keeps the number the
		// document was loaded or issued with.
		string text3 = this.numberEdit.Text.Trim();
		// Each check shows a message, focuses the editor involved and stops, so the first failure
		// wins. The order is number, date, account, currency, then lines.
		if (this.numberEdit.Text.Trim().Equals(string.Empty))
		{
			text = StringLookup.Get(-374597448);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.numberEdit.Focus();
			return;
		}
		if (this.dateEdit.EditValue == null)
		{
			text = StringLookup.Get(-374597485);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.dateEdit.Focus();
			return;
		}
		if (this.accountLookup.Text.Trim().Equals(string.Empty))
		{
			text = StringLookup.Get(-374802641);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.accountLookup.Focus();
			return;
		}
		if (this.currencyCombo.EditValue == null)
		{
			text = StringLookup.Get(-374601348);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.currencyCombo.Focus();
			return;
		}
		DataTable dataTable = (DataTable)this.detailGrid.DataSource;
		if (dataTable == null)
		{
			text = StringLookup.Get(-374601382);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		if (dataTable.Rows.Count == 0)
		{
			text = StringLookup.Get(-374601382);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		// A result of 1 means CheckSerialCounts has already shown its mismatch message, so the
		// save stops without a further message.
		num = this.CheckSerialCounts();
		if (num == 1)
		{
			return;
		}
		// now defaults to the current time, and both branches below replace it before the header
		// is queued.
		DateTime now = DateTime.Now;
		int num2 = 0;
		ValueConverter.SetProgress(10);
		if (this.editMode == ValueConverter.EditMode.New)
		{
			// A stored header with the same number blocks the insert; a result of 1 means a match
			// was found.
			num = this.dataAccess.RecordExists(this.headerTableName, StringLookup.Get(-374597610), text3);
			if (num == 1)
			{
				text = string.Format(StringLookup.Get(-374597532), text3);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.numberEdit.Focus();
				return;
			}
			// With an editable date, the chosen day is combined with the current hour, minute and
			// second, so two saves on the same chosen day still differ by clock time. When
			// permission locks the date, FetchLastUpdateTime supplies the timestamp instead.
			if (!this.dateEdit.Properties.ReadOnly)
			{
				DateTime dateTime = this.dateEdit.DateTime;
				int year = dateTime.Year;
				dateTime = this.dateEdit.DateTime;
				int month = dateTime.Month;
				dateTime = this.dateEdit.DateTime;
				now = new DateTime(year, month, dateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
			}
			else
			{
				now = this.recordGateway.FetchLastUpdateTime();
			}
			// Header insert. The totals come from the editors that RecalculateTotals last filled
			// and are not recomputed here.
			RecordWriter dataManager = new RecordWriter();
			dataManager.Begin(RecordWriter.BatchKind.ins, this.headerTableName);
			dataManager.Add(StringLookup.Get(-374597610), text3);
			dataManager.Add(StringLookup.Get(-374601691), this.userEdit.EditValue);
			dataManager.Add(StringLookup.Get(-374802751), this.warehouseCombo.EditValue);
			dataManager.Add(StringLookup.Get(-374600762), now);
			dataManager.Add(StringLookup.Get(-374572288), this.transactionType);
			dataManager.Add(StringLookup.Get(-374470548), this.accountLookup.EditValue);
			dataManager.Add(StringLookup.Get(-374586843), this.currencyCombo.EditValue);
			dataManager.Add(StringLookup.Get(-374599582), this.rateEdit.EditValue);
			dataManager.Add(StringLookup.Get(-374600856), this.noteEdit.EditValue.ToString());
			dataManager.Add(StringLookup.Get(-374802883), this.totalQuantity);
			dataManager.Add(StringLookup.Get(-374802931), this.totalCost);
			dataManager.Add(StringLookup.Get(-374601676), this.subtotalEdit.EditValue);
			dataManager.Add(StringLookup.Get(-374436580), this.taxAmountEdit.EditValue);
			dataManager.Add(StringLookup.Get(-374802840), this.shippingEdit.EditValue);
			dataManager.Add(StringLookup.Get(-374802824), this.grandTotalEdit.EditValue);
			dataManager.Add(StringLookup.Get(-374601723), this.branchEdit.EditValue);
			dataManager.Add(StringLookup.Get(-374572788), DateTime.Now);
			dataManager.Add(StringLookup.Get(-374802860), this.taxAccountCode);
			dataManager.Add(StringLookup.Get(-374803036), this.shippingAccountCode);
			dataManager.Add(StringLookup.Get(-374803072), this.totalAccountCode);
			dataManager.Add(StringLookup.Get(-374802961), this.includeAccountCode);
			dataManager.Add(StringLookup.Get(-374802996), this.grandTotalEdit.EditValue);
			dataManager.Add(StringLookup.Get(-374803178), this.addShippingToTotal);
			dataManager.Add(StringLookup.Get(-374601703), AppSettings.ShiftNumber);
			dataManager.Add(StringLookup.Get(-374803104), ValueConverter.GetComputerName());
			dataManager.Add(StringLookup.Get(-374429475), this.taxPercentEdit.EditValue);
			dataManager.EndCommand();
			ValueConverter.SetProgress(20);
			// Each line is inserted, and a stock entry is queued with its quantity negated against
			// the current warehouse. The delete paths queue the stored quantity unnegated against
			// previousWarehouse, which undoes this entry.
			foreach (DataRow dataRow in dataTable.Rows)
			{
				string text4 = ValueConverter.ToText(dataRow[StringLookup.Get(-374550112)]);
				string text5 = ValueConverter.ToText(dataRow[StringLookup.Get(-374550140)]);
				double num3 = ValueConverter.ToDouble(dataRow[StringLookup.Get(-374601142)]);
				string text6 = ValueConverter.ToText(dataRow[StringLookup.Get(-374572288)]);
				dataManager.Begin(RecordWriter.BatchKind.ins, this.detailTableName);
				dataManager.Add(StringLookup.Get(-374597164), ValueConverter.ToText(dataRow[StringLookup.Get(-374597164)]));
				dataManager.Add(StringLookup.Get(-374597320), ValueConverter.ToInt(dataRow[StringLookup.Get(-374597320)]));
				dataManager.Add(StringLookup.Get(-374597610), text3);
				dataManager.Add(StringLookup.Get(-374550112), ValueConverter.ToText(dataRow[StringLookup.Get(-374550112)]));
				dataManager.Add(StringLookup.Get(-374601142), ValueConverter.ToDouble(dataRow[StringLookup.Get(-374601142)]));
				dataManager.Add(StringLookup.Get(-374446797), ValueConverter.ToDouble(dataRow[StringLookup.Get(-374446797)]));
				dataManager.Add(StringLookup.Get(-374550140), ValueConverter.ToText(dataRow[StringLookup.Get(-374550140)]));
				dataManager.Add(StringLookup.Get(-374550213), ValueConverter.ToDouble(dataRow[StringLookup.Get(-374550213)]));
				dataManager.Add(StringLookup.Get(-374521268), ValueConverter.ToDouble(dataRow[StringLookup.Get(-374521268)]));
				dataManager.Add(StringLookup.Get(-374600381), ValueConverter.ToDouble(dataRow[StringLookup.Get(-374600381)]));
				dataManager.Add(StringLookup.Get(-374436580), ValueConverter.ToDouble(dataRow[StringLookup.Get(-374436580)]));
				dataManager.Add(StringLookup.Get(-374572788), DateTime.Now);
				dataManager.Add(StringLookup.Get(-374802553), ValueConverter.ToText(dataRow[StringLookup.Get(-374802553)]));
				dataManager.Add(StringLookup.Get(-374802452), ValueConverter.ToText(dataRow[StringLookup.Get(-374802452)]));
				dataManager.EndCommand();
				this.recordGateway.QueueStatusFlag(text4, this.warehouseCombo.Text, text5, -1.0 * num3, text6, ref dataManager);
				num2++;
				ValueConverter.StepProgress((double)dataTable.Rows.Count, num2, 20, 80);
			}
			// A typed number that differs from the issued one queues a number change in the same
			// batch.
			if (!this.currentNumber.Equals(text3))
			{
				this.referenceUpdater.QueueNumberChange(this.currentNumber, text3, ref dataManager);
			}
			// queueFailed is cleared before the two queue steps, which set it when their lookup
			// query fails. The batch is then dropped without being executed.
			this.queueFailed = false;
			this.QueueSerialChanges(ref dataManager);
			this.QueuePaymentChanges(ref dataManager);
			if (this.queueFailed)
			{
				text = string.Format(StringLookup.Get(-374536529), text3);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Execute returns 0 on success and otherwise puts error detail into text2 for the
			// error dialog.
			num = dataManager.Execute(out text2);
			dataManager = null;
			if (num == 0)
			{
				// previousWarehouse and currentNumber change only after a successful execute, so
				// the next edit compares against what was actually stored.
				this.previousWarehouse = this.warehouseCombo.Text;
				this.currentNumber = text3;
				// LoadDocument re-reads the stored document, rebuilds the tables with the loaded
				// status and switches to View. The mode is then set to View again before
				// ApplyMode.
				this.LoadDocument(text3);
				text = string.Format(StringLookup.Get(-374597671), text3);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.editMode = ValueConverter.EditMode.View;
				this.ApplyMode();
				this.RefreshListForms();
				ValueConverter.ShowHint(ValueConverter.DefaultSaveMode);
				return;
			}
			// A result of -2 moves the form to Edit, so the next save attempt runs the update path
			// instead of inserting again.
			if (num == -2)
			{
				this.editMode = ValueConverter.EditMode.Edit;
			}
			text = string.Format(StringLookup.Get(-374536529), text3);
			ErrorReporter.ShowTextDialog(text, text2);
			return;
		}
		if (this.editMode == ValueConverter.EditMode.Edit)
		{
			// The edit path keeps the full timestamp from the date editor, seconds included,
			// instead of mixing in the clock time as a new save does.
			DateTime dateTime = this.dateEdit.DateTime;
			int year2 = dateTime.Year;
			dateTime = this.dateEdit.DateTime;
			int month2 = dateTime.Month;
			dateTime = this.dateEdit.DateTime;
			int day = dateTime.Day;
			dateTime = this.dateEdit.DateTime;
			int hour = dateTime.Hour;
			dateTime = this.dateEdit.DateTime;
			int minute = dateTime.Minute;
			dateTime = this.dateEdit.DateTime;
			now = new DateTime(year2, month2, day, hour, minute, dateTime.Second);
			RecordWriter dataManager2 = new RecordWriter();
			// The header update matches on currentNumber, the number before editing, and writes
			// text3, so a renamed document's header row takes the new number.
			dataManager2.Begin(RecordWriter.BatchKind.upd, this.headerTableName);
			dataManager2.Add(StringLookup.Get(-374597610), text3);
			dataManager2.Add(StringLookup.Get(-374600762), now);
			dataManager2.Add(StringLookup.Get(-374572288), this.transactionType);
			dataManager2.Add(StringLookup.Get(-374802751), this.warehouseCombo.EditValue);
			dataManager2.Add(StringLookup.Get(-374470548), this.accountLookup.EditValue);
			dataManager2.Add(StringLookup.Get(-374586843), this.currencyCombo.EditValue);
			dataManager2.Add(StringLookup.Get(-374599582), this.rateEdit.EditValue);
			dataManager2.Add(StringLookup.Get(-374600856), this.noteEdit.EditValue.ToString());
			dataManager2.Add(StringLookup.Get(-374802883), this.totalQuantity);
			dataManager2.Add(StringLookup.Get(-374802931), this.totalCost);
			dataManager2.Add(StringLookup.Get(-374601676), this.subtotalEdit.EditValue);
			dataManager2.Add(StringLookup.Get(-374436580), this.taxAmountEdit.EditValue);
			dataManager2.Add(StringLookup.Get(-374802840), this.shippingEdit.EditValue);
			dataManager2.Add(StringLookup.Get(-374802824), this.grandTotalEdit.EditValue);
			dataManager2.Add(StringLookup.Get(-374601624), this.branchEdit.EditValue);
			dataManager2.Add(StringLookup.Get(-374572788), DateTime.Now);
			dataManager2.Add(StringLookup.Get(-374802860), this.taxAccountCode);
			dataManager2.Add(StringLookup.Get(-374803036), this.shippingAccountCode);
			dataManager2.Add(StringLookup.Get(-374803072), this.totalAccountCode);
			dataManager2.Add(StringLookup.Get(-374802961), this.includeAccountCode);
			dataManager2.Add(StringLookup.Get(-374802996), this.grandTotalEdit.EditValue);
			dataManager2.Add(StringLookup.Get(-374803178), this.addShippingToTotal);
			dataManager2.Add(StringLookup.Get(-374429475), this.taxPercentEdit.EditValue);
			dataManager2.Where(StringLookup.Get(-374597610), StringLookup.Get(-374582135), this.currentNumber, string.Empty);
			dataManager2.EndCommand();
			ValueConverter.SetProgress(20);
			int index = -1;
			this.dataAccess.SetQuery(StringLookup.Get(-374803087));
			this.dataAccess.AddParameter(StringLookup.Get(-374598005), this.currentNumber);
			DataTable dataTable2 = null;
			// A Fill result greater than zero ends the save with a message, with the header update
			// queued but never executed.
			num = this.dataAccess.Fill(StringLookup.Get(-374597992), ref dataTable2);
			if (num > 0)
			{
				text = string.Format(StringLookup.Get(-374536529), text3);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			num2 = 0;
			// A stored line whose key is no longer in the grid was deleted by the user. The code
			// queues a criteria command and a stock entry with the stored, unnegated quantity
			// against previousWarehouse, then deletes the line.
			if (dataTable2 != null)
			{
				foreach (DataRow dataRow2 in dataTable2.Rows)
				{
					string text7 = ValueConverter.ToText(dataRow2[StringLookup.Get(-374597164)]);
					index = ValueConverter.FindRowIndex(dataTable, StringLookup.Get(-374597164), text7);
					if (index == -1)
					{
						DataRow dataRow3 = ValueConverter.FindRow(dataTable2, StringLookup.Get(-374597164), text7);
						ValueConverter.ToDouble(dataRow3[StringLookup.Get(-374601142)]);
						string text8 = ValueConverter.ToText(dataRow2[StringLookup.Get(-374572288)]);
						this.recordGateway.QueueCriteriaCommand(ValueConverter.ToText(dataRow2[StringLookup.Get(-374597610)]), ValueConverter.ToText(dataRow2[StringLookup.Get(-374597164)]), this.transactionType, StringLookup.Get(-374582255), ref dataManager2);
						this.recordGateway.QueueStatusFlag(ValueConverter.ToText(dataRow2[StringLookup.Get(-374550112)]), this.previousWarehouse, ValueConverter.ToText(dataRow2[StringLookup.Get(-374550140)]), ValueConverter.ToDouble(dataRow2[StringLookup.Get(-374601142)]), text8, ref dataManager2);
						dataManager2.Begin(RecordWriter.BatchKind.del, this.detailTableName);
						dataManager2.Where(StringLookup.Get(-374597164), StringLookup.Get(-374582135), text7, string.Empty);
						dataManager2.EndCommand();
						num2++;
						ValueConverter.StepProgress((double)dataTable.Rows.Count, num2, 20, 20);
					}
				}
			}
			num2 = 0;
			foreach (DataRow dataRow4 in dataTable.Rows)
			{
				string text9 = ValueConverter.ToText(dataRow4[StringLookup.Get(-374597164)]);
				// Changed rows: dataRow5 is the stored version of the same key.
				// QueueValidateStatus receives the old item, unit and quantity with
				// previousWarehouse, and the new ones, quantity negated, with the current
				// warehouse.
				if (ValueConverter.ToText(dataRow4[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597910)))
				{
					DataRow dataRow5 = ValueConverter.FindRow(dataTable2, StringLookup.Get(-374597164), text9);
					ValueConverter.ToText(dataRow4[StringLookup.Get(-374802553)]);
					string text10 = ValueConverter.ToText(dataRow5[StringLookup.Get(-374550112)]);
					ValueConverter.ToText(dataRow4[StringLookup.Get(-374550112)]);
					string text11 = ValueConverter.ToText(dataRow5[StringLookup.Get(-374550140)]);
					string text12 = ValueConverter.ToText(dataRow4[StringLookup.Get(-374550140)]);
					double num4 = ValueConverter.ToDouble(dataRow5[StringLookup.Get(-374601142)]);
					double num5 = ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374601142)]);
					string text13 = ValueConverter.ToText(dataRow4[StringLookup.Get(-374572288)]);
					dataManager2.Begin(RecordWriter.BatchKind.upd, this.detailTableName);
					dataManager2.Add(StringLookup.Get(-374597164), text9);
					dataManager2.Add(StringLookup.Get(-374597610), text3);
					dataManager2.Add(StringLookup.Get(-374597320), ValueConverter.ToInt(dataRow4[StringLookup.Get(-374597320)]));
					dataManager2.Add(StringLookup.Get(-374550112), ValueConverter.ToText(dataRow4[StringLookup.Get(-374550112)]));
					dataManager2.Add(StringLookup.Get(-374601142), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374601142)]));
					dataManager2.Add(StringLookup.Get(-374446797), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374446797)]));
					dataManager2.Add(StringLookup.Get(-374550140), ValueConverter.ToText(dataRow4[StringLookup.Get(-374550140)]));
					dataManager2.Add(StringLookup.Get(-374550213), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374550213)]));
					dataManager2.Add(StringLookup.Get(-374521268), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374521268)]));
					dataManager2.Add(StringLookup.Get(-374600381), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374600381)]));
					dataManager2.Add(StringLookup.Get(-374436580), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374436580)]));
					dataManager2.Add(StringLookup.Get(-374572788), DateTime.Now);
					dataManager2.Add(StringLookup.Get(-374802553), ValueConverter.ToText(dataRow4[StringLookup.Get(-374802553)]));
					dataManager2.Add(StringLookup.Get(-374802452), ValueConverter.ToText(dataRow4[StringLookup.Get(-374802452)]));
					dataManager2.Where(StringLookup.Get(-374597164), StringLookup.Get(-374582135), text9, string.Empty);
					dataManager2.EndCommand();
					this.recordGateway.QueueValidateStatus(text10, this.previousWarehouse, text11, num4, this.warehouseCombo.Text, text12, -1.0 * num5, text13, ref dataManager2);
				}
				else if (ValueConverter.ToText(dataRow4[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
				{
					dataManager2.Begin(RecordWriter.BatchKind.ins, this.detailTableName);
					dataManager2.Add(StringLookup.Get(-374597164), text9);
					dataManager2.Add(StringLookup.Get(-374597320), ValueConverter.ToInt(dataRow4[StringLookup.Get(-374597320)]));
					dataManager2.Add(StringLookup.Get(-374597610), text3);
					dataManager2.Add(StringLookup.Get(-374550112), ValueConverter.ToText(dataRow4[StringLookup.Get(-374550112)]));
					dataManager2.Add(StringLookup.Get(-374601142), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374601142)]));
					dataManager2.Add(StringLookup.Get(-374446797), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374446797)]));
					dataManager2.Add(StringLookup.Get(-374550140), ValueConverter.ToText(dataRow4[StringLookup.Get(-374550140)]));
					dataManager2.Add(StringLookup.Get(-374550213), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374550213)]));
					dataManager2.Add(StringLookup.Get(-374521268), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374521268)]));
					dataManager2.Add(StringLookup.Get(-374600381), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374600381)]));
					dataManager2.Add(StringLookup.Get(-374436580), ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374436580)]));
					dataManager2.Add(StringLookup.Get(-374572788), DateTime.Now);
					dataManager2.Add(StringLookup.Get(-374802553), ValueConverter.ToText(dataRow4[StringLookup.Get(-374802553)]));
					dataManager2.Add(StringLookup.Get(-374802452), ValueConverter.ToText(dataRow4[StringLookup.Get(-374802452)]));
					dataManager2.EndCommand();
					string text14 = ValueConverter.ToText(dataRow4[StringLookup.Get(-374572288)]);
					this.recordGateway.QueueStatusFlag(ValueConverter.ToText(dataRow4[StringLookup.Get(-374550112)]), this.warehouseCombo.Text, ValueConverter.ToText(dataRow4[StringLookup.Get(-374550140)]), -1.0 * ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374601142)]), text14, ref dataManager2);
				}
				else
				{
					DataRow dataRow6 = ValueConverter.FindRow(dataTable2, StringLookup.Get(-374597164), text9);
					string text15 = ValueConverter.ToText(dataRow6[StringLookup.Get(-374550112)]);
					ValueConverter.ToText(dataRow4[StringLookup.Get(-374550112)]);
					string text16 = ValueConverter.ToText(dataRow6[StringLookup.Get(-374550140)]);
					string text17 = ValueConverter.ToText(dataRow4[StringLookup.Get(-374550140)]);
					double num6 = ValueConverter.ToDouble(dataRow6[StringLookup.Get(-374601142)]);
					double num7 = ValueConverter.ToDouble(dataRow4[StringLookup.Get(-374601142)]);
					string text18 = ValueConverter.ToText(dataRow4[StringLookup.Get(-374572288)]);
					if (!this.previousWarehouse.Equals(this.warehouseCombo.Text))
					{
						this.recordGateway.QueueValidateStatus(text15, this.previousWarehouse, text16, num6, this.warehouseCombo.Text, text17, -1.0 * num7, text18, ref dataManager2);
					}
					dataManager2.Begin(RecordWriter.BatchKind.upd, this.detailTableName);
					dataManager2.Add(StringLookup.Get(-374597164), text9);
					dataManager2.Add(StringLookup.Get(-374597320), ValueConverter.ToInt(dataRow4[StringLookup.Get(-374597320)]));
					dataManager2.Where(StringLookup.Get(-374597164), StringLookup.Get(-374582135), text9, string.Empty);
					dataManager2.EndCommand();
				}
				num2++;
				ValueConverter.StepProgress((double)dataTable.Rows.Count, num2, 20, 80);
			}
			dataTable2 = null;
			if (!this.currentNumber.Equals(text3))
			{
				this.referenceUpdater.QueueNumberChange(this.currentNumber, text3, ref dataManager2);
			}
			this.queueFailed = false;
			this.QueueSerialChanges(ref dataManager2);
			this.QueuePaymentChanges(ref dataManager2);
			if (this.queueFailed)
			{
				text = string.Format(StringLookup.Get(-374536529), text3);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// This path has no -2 case; any non-zero result shows the error dialog and leaves the
			// mode as it was.
			num = dataManager2.Execute(out text2);
			dataManager2 = null;
			if (num == 0)
			{
				this.previousWarehouse = this.warehouseCombo.Text;
				this.currentNumber = text3;
				this.LoadDocument(text3);
				text = string.Format(StringLookup.Get(-374597671), text3);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.editMode = ValueConverter.EditMode.View;
				this.ApplyMode();
				this.RefreshListForms();
				ValueConverter.ShowHint(ValueConverter.DefaultSaveMode);
				ValueConverter.SetProgress(100);
				return;
			}
			text = string.Format(StringLookup.Get(-374536529), text3);
			ErrorReporter.ShowTextDialog(text, text2);
		}
	}

	/// <summary>
	/// Checks that every line of the serial-checked type has as many serial rows as its quantity
	/// times the factor from FetchScaledValue. Example: quantity 2 with factor 6 needs 12 serial
	/// rows, and 11 adds that line to the message. It returns 1 after showing the message when any
	/// line mismatches, and 0 otherwise, including for a null table. SaveDocument stops on 1 and
	/// OnFormClosing cancels the close.
	/// </summary>
	private int CheckSerialCounts()
	{
		if (this.detailTable == null)
		{
			return 0;
		}
		string text = StringLookup.Get(-374803429);
		int result = 0;
		int num = 0;
		int num2 = 0;
		int mismatchCount = 0;
		double num3 = 0.0;
		foreach (DataRow dataRow in this.detailTable.Rows)
		{
			num = 0;
			if (ValueConverter.ToText(dataRow[StringLookup.Get(-374521051)]).Equals(StringLookup.Get(-374582255)))
			{
				// The quantity goes through ToInt and the factor through Convert.ToInt32, so both
				// are whole numbers before they are multiplied and compared.
				num = ValueConverter.ToInt(dataRow[StringLookup.Get(-374601142)]);
				string text2 = ValueConverter.ToText(dataRow[StringLookup.Get(-374550112)]);
				string text3 = ValueConverter.ToText(dataRow[StringLookup.Get(-374550140)]);
				num2 = this.CountSerials(ValueConverter.ToText(dataRow[StringLookup.Get(-374597164)]));
				num3 = this.recordGateway.FetchScaledValue(text2, text3, 1.0);
				num *= Convert.ToInt32(num3);
				if (num != num2)
				{
					string text4 = text;
					text = string.Concat(new string[]
					{
						text4,
						StringLookup.Get(-374855912),
						text2,
						StringLookup.Get(-374584579),
						ValueConverter.ToText(dataRow[StringLookup.Get(-374602098)]),
						StringLookup.Get(-374803366)
					});
					mismatchCount++;
				}
			}
		}
		text += StringLookup.Get(-374803375);
		if (mismatchCount > 0)
		{
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Counts the serial rows whose key column equals the given line key. It scans the whole serial
	/// table on each call, so CheckSerialCounts does lines-times-serials comparisons.
	/// </summary>
	private int CountSerials(string key)
	{
		int num = 0;
		foreach (DataRow dataRow in this.serialTable.Rows)
		{
			if (ValueConverter.ToText(dataRow[StringLookup.Get(-374597164)]).Equals(key))
			{
				num++;
			}
		}
		return num;
	}

	/// <summary>
	/// Queues serial changes into writer, reading the stored serials for the number as currently
	/// typed. Any stored serial missing from serialTable gets a filter command, and every serial
	/// row with the insert status gets an audit record; other statuses queue nothing. A failed
	/// query sets queueFailed and queues nothing, and SaveDocument checks that flag before
	/// executing.
	/// </summary>
	private void QueueSerialChanges(ref RecordWriter writer)
	{
		int index = -1;
		string a = string.Empty;
		string text = string.Empty;
		text = this.numberEdit.Text;
		this.dataAccess.SetQuery(StringLookup.Get(-374808070));
		this.dataAccess.AddParameter(StringLookup.Get(-374803826), text);
		DataTable dataTable = null;
		int num = this.dataAccess.Fill(StringLookup.Get(-374597992), ref dataTable);
		if (num > 0)
		{
			this.queueFailed = true;
			return;
		}
		foreach (DataRow dataRow in dataTable.Rows)
		{
			a = ValueConverter.ToText(dataRow[StringLookup.Get(-374851023)]);
			string value = ValueConverter.ToText(dataRow[StringLookup.Get(-374808256)]);
			index = ValueConverter.FindRowIndex(this.serialTable, StringLookup.Get(-374851023), a);
			if (index == -1)
			{
				this.recordGateway.QueueFilterCommand(a, value, this.transactionType, StringLookup.Get(-374582255), ref writer);
			}
		}
		foreach (DataRow dataRow2 in this.serialTable.Rows)
		{
			a = ValueConverter.ToText(dataRow2[StringLookup.Get(-374851023)]);
			if (ValueConverter.ToText(dataRow2[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
			{
				this.recordGateway.QueueAuditRecord(a, ValueConverter.ToText(dataRow2[StringLookup.Get(-374550112)]), ValueConverter.ToText(dataRow2[StringLookup.Get(-374597164)]), null, text, this.transactionType, StringLookup.Get(-374582215), ref writer);
			}
		}
	}

	/// <summary>
	/// Reconciles paymentTable with the stored payments and keeps balances in step. A stored
	/// payment missing from the table has its amount reversed in the balance and is deleted. Each
	/// table row is looked up with TryGetPayment: a new one is inserted with its full amount as the
	/// adjustment, and an existing one is updated with only the difference. Example: stored 100,
	/// now 120, queues +20 and an update to 120.
	/// </summary>
	private void QueuePaymentChanges(ref RecordWriter writer)
	{
		int index = -1;
		string a = string.Empty;
		double num = 0.0;
		string text = string.Empty;
		text = this.numberEdit.Text;
		this.dataAccess.SetQuery(StringLookup.Get(-374808240));
		this.dataAccess.AddParameter(StringLookup.Get(-374808428), text);
		DataTable dataTable = null;
		int num2 = this.dataAccess.Fill(StringLookup.Get(-374597992), ref dataTable);
		if (num2 > 0)
		{
			this.queueFailed = true;
			return;
		}
		foreach (DataRow dataRow in dataTable.Rows)
		{
			a = ValueConverter.ToText(dataRow[StringLookup.Get(-374807871)]);
			num = ValueConverter.ToDouble(dataRow[StringLookup.Get(-374808347)]);
			string sf = text;
			string text2 = a;
			index = ValueConverter.FindRowIndex(this.paymentTable, StringLookup.Get(-374807871), text2);
			// A removed payment is deleted by filtering on both the document number and the
			// payment key.
			if (index == -1)
			{
				this.balanceCalculator.QueueAdjustment(text2, this.balanceType, num * -1.0, 0.0, ref writer);
				writer.Begin(RecordWriter.BatchKind.del, StringLookup.Get(-374808328));
				writer.Where(StringLookup.Get(-374808380), StringLookup.Get(-374582135), sf, StringLookup.Get(-374536798));
				writer.Where(StringLookup.Get(-374807871), StringLookup.Get(-374582135), text2, string.Empty);
				writer.EndCommand();
			}
		}
		foreach (DataRow dataRow2 in this.paymentTable.Rows)
		{
			a = ValueConverter.ToText(dataRow2[StringLookup.Get(-374807871)]);
			num = ValueConverter.ToDouble(dataRow2[StringLookup.Get(-374808031)]);
			string text3 = text;
			double num3 = 0.0;
			// The lookup runs before the batch executes, so it returns the amount as stored before
			// this save.
			bool flag = this.TryGetPayment(text3, a, ref num3);
			if (!flag)
			{
				this.balanceCalculator.QueueAdjustment(a, this.balanceType, num, 0.0, ref writer);
				writer.Begin(RecordWriter.BatchKind.ins, StringLookup.Get(-374808328));
				writer.Add(StringLookup.Get(-374808380), text3);
				writer.Add(StringLookup.Get(-374807871), a);
				writer.Add(StringLookup.Get(-374808347), num);
				writer.EndCommand();
			}
			else
			{
				double num4 = num - num3;
				this.balanceCalculator.QueueAdjustment(a, this.balanceType, num4, 0.0, ref writer);
				writer.Begin(RecordWriter.BatchKind.upd, StringLookup.Get(-374808328));
				writer.Add(StringLookup.Get(-374808347), num);
				writer.Where(StringLookup.Get(-374808380), StringLookup.Get(-374582135), text3, StringLookup.Get(-374536798));
				writer.Where(StringLookup.Get(-374807871), StringLookup.Get(-374582135), a, string.Empty);
				writer.EndCommand();
			}
		}
	}

	/// <summary>
	/// Looks up one stored payment by document number and payment key. When found, it returns true
	/// and sets amount from the first row. A failed query, a null table or no rows all return false
	/// and leave amount unchanged, so QueuePaymentChanges treats each of them as a new payment.
	/// </summary>
	private bool TryGetPayment(string number, string paymentKey, ref double amount)
	{
		bool result = false;
		this.dataAccess.SetQuery(StringLookup.Get(-374808362));
		this.dataAccess.AddParameter(StringLookup.Get(-374808428), number);
		this.dataAccess.AddParameter(StringLookup.Get(-374808479), paymentKey);
		DataTable dataTable = null;
		int num = this.dataAccess.Fill(StringLookup.Get(-374597992), ref dataTable);
		if (num > 0)
		{
			return result;
		}
		if (dataTable == null)
		{
			return result;
		}
		if (dataTable.Rows.Count > 0)
		{
			result = true;
			amount = ValueConverter.ToDouble(dataTable.Rows[0][StringLookup.Get(-374808347)]);
		}
		return result;
	}

	/// <summary>
	/// Adds up the amount column of paymentTable; an empty table gives 0.
	/// </summary>
	private double SumPayments()
	{
		double num = 0.0;
		foreach (DataRow dataRow in this.paymentTable.Rows)
		{
			num += ValueConverter.ToDouble(dataRow[StringLookup.Get(-374808031)]);
		}
		return num;
	}

	/// <summary>
	/// Reads the header for a number and fills the editors and account codes, then loads serials,
	/// lines and payments in that order and switches to View. A query error or a missing header
	/// leaves the form as it was. previousWarehouse and previousAccount keep the stored values for
	/// later comparison. When paidAmount is positive, the account button and the account, currency
	/// and rate editors are locked on top of what ApplyMode set.
	/// </summary>
	private void LoadDocument(string number)
	{
		this.dataAccess.SetQuery(StringLookup.Get(-374803820));
		this.dataAccess.AddParameter(StringLookup.Get(-374598005), number);
		DataTable dataTable = null;
		int num = this.dataAccess.Fill(StringLookup.Get(-374597992), ref dataTable);
		if (num > 0)
		{
			return;
		}
		if (dataTable != null && dataTable.Rows.Count > 0)
		{
			this.numberEdit.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringLookup.Get(-374597610)]);
			this.userEdit.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringLookup.Get(-374601691)]);
			this.dateEdit.EditValue = ValueConverter.ToDateValue(dataTable.Rows[0][StringLookup.Get(-374600762)]);
			this.accountLookup.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringLookup.Get(-374470548)]);
			this.warehouseCombo.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringLookup.Get(-374802751)]);
			this.currencyCombo.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringLookup.Get(-374586843)]);
			this.rateEdit.EditValue = ValueConverter.ToDouble(dataTable.Rows[0][StringLookup.Get(-374599582)]);
			this.noteEdit.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringLookup.Get(-374600856)]);
			this.subtotalEdit.EditValue = ValueConverter.ToDouble(dataTable.Rows[0][StringLookup.Get(-374601676)]);
			this.taxAmountEdit.EditValue = ValueConverter.ToDouble(dataTable.Rows[0][StringLookup.Get(-374436580)]);
			this.grandTotalEdit.EditValue = ValueConverter.ToDouble(dataTable.Rows[0][StringLookup.Get(-374802824)]);
			this.shippingEdit.EditValue = ValueConverter.ToDouble(dataTable.Rows[0][StringLookup.Get(-374802840)]);
			this.addShippingToTotal = ValueConverter.ToBool(dataTable.Rows[0][StringLookup.Get(-374803178)]);
			this.taxAccountCode = ValueConverter.ToText(dataTable.Rows[0][StringLookup.Get(-374802860)]);
			this.shippingAccountCode = ValueConverter.ToText(dataTable.Rows[0][StringLookup.Get(-374803036)]);
			this.totalAccountCode = ValueConverter.ToText(dataTable.Rows[0][StringLookup.Get(-374803072)]);
			this.includeAccountCode = ValueConverter.ToText(dataTable.Rows[0][StringLookup.Get(-374802961)]);
			this.taxPercentEdit.EditValue = ValueConverter.ToDouble(dataTable.Rows[0][StringLookup.Get(-374429475)]);
			this.previousWarehouse = this.warehouseCombo.Text;
			this.previousAccount = this.accountLookup.EditValue.ToString();
			this.LoadSerials(number);
			this.LoadDetails(number);
			this.LoadPayments(number);
			// View is set after the fills because MarkChanged acts only on View. Change events
			// raised by the fills, and the RecalculateTotals call in LoadDetails, therefore leave
			// the mode alone.
			this.editMode = ValueConverter.EditMode.View;
			this.ApplyMode();
			// Called directly to refresh the credit button, the item code edit state, the picture
			// and the unit list for whichever row is selected after the reload.
			this.OnDetailSelectionChanged(null, null);
			if (this.paidAmount > 0.0)
			{
				this.accountButton.Enabled = false;
				this.accountLookup.Properties.ReadOnly = true;
				this.rateEdit.Properties.ReadOnly = true;
				this.currencyCombo.Properties.ReadOnly = true;
			}
			// Whether the rate can be edited follows the currency just loaded.
			this.UpdateRateState();
		}
	}

	/// <summary>
	/// Rebuilds detailTable from the stored lines and tags each with the loaded status, so
	/// SaveDocument treats it as unchanged until an edit or RepriceLines marks it changed. A query
	/// error returns before the table is recreated, which leaves the previous lines in place. The
	/// rebuilt table is bound and the totals recalculated.
	/// </summary>
	private void LoadDetails(string number)
	{
		this.dataAccess.SetQuery(StringLookup.Get(-374803933));
		this.dataAccess.AddParameter(StringLookup.Get(-374598005), number);
		DataTable dataTable = null;
		int num = this.dataAccess.Fill(StringLookup.Get(-374597992), ref dataTable);
		if (num > 0)
		{
			return;
		}
		this.CreateDetailTable();
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				DataRow dataRow = this.detailTable.NewRow();
				// lastLineNumber ends as the largest number ExtractNumber finds in any key.
				// Example: keys yielding 3, 7 and 5 leave it at 7, so the next new line's key ends
				// with 8.
				int num2 = Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374597164)])));
				dataRow[StringLookup.Get(-374597164)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374597164)]);
				dataRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
				dataRow[StringLookup.Get(-374521051)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374521051)]);
				dataRow[StringLookup.Get(-374572288)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374572288)]);
				dataRow[StringLookup.Get(-374597320)] = ValueConverter.ToInt(dataTable.Rows[i][StringLookup.Get(-374597320)]);
				dataRow[StringLookup.Get(-374550112)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374550112)]);
				dataRow[StringLookup.Get(-374602098)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374602098)]);
				dataRow[StringLookup.Get(-374601142)] = ValueConverter.ToDouble(dataTable.Rows[i][StringLookup.Get(-374601142)]);
				dataRow[StringLookup.Get(-374446797)] = ValueConverter.ToDouble(dataTable.Rows[i][StringLookup.Get(-374446797)]);
				dataRow[StringLookup.Get(-374550140)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374550140)]);
				dataRow[StringLookup.Get(-374550213)] = ValueConverter.ToDouble(dataTable.Rows[i][StringLookup.Get(-374550213)]);
				dataRow[StringLookup.Get(-374521268)] = ValueConverter.ToDouble(dataTable.Rows[i][StringLookup.Get(-374521268)]);
				dataRow[StringLookup.Get(-374600381)] = ValueConverter.ToDouble(dataTable.Rows[i][StringLookup.Get(-374600381)]);
				dataRow[StringLookup.Get(-374600381)] = ValueConverter.ToDouble(dataTable.Rows[i][StringLookup.Get(-374600381)]);
				dataRow[StringLookup.Get(-374436580)] = ValueConverter.ToDouble(dataTable.Rows[i][StringLookup.Get(-374436580)]);
				dataRow[StringLookup.Get(-374802553)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374802553)]);
				dataRow[StringLookup.Get(-374802452)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374802452)]);
				dataRow[StringLookup.Get(-374550727)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374550727)]);
				this.detailTable.Rows.Add(dataRow);
				if (num2 > this.lastLineNumber)
				{
					this.lastLineNumber = num2;
				}
			}
		}
		this.detailGrid.DataSource = this.detailTable;
		this.RecalculateTotals();
		dataTable = null;
	}

	/// <summary>
	/// Rebuilds serialTable from the stored serials for the number, tagging each with the loaded
	/// status so QueueSerialChanges queues nothing for it unless it is removed. A query error keeps
	/// the old rows.
	/// </summary>
	private void LoadSerials(string number)
	{
		this.dataAccess.SetQuery(StringLookup.Get(-374808463));
		this.dataAccess.AddParameter(StringLookup.Get(-374598005), number);
		DataTable dataTable = null;
		int num = this.dataAccess.Fill(StringLookup.Get(-374597992), ref dataTable);
		if (num > 0)
		{
			return;
		}
		this.CreateSerialTable();
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				DataRow dataRow = this.serialTable.NewRow();
				dataRow[StringLookup.Get(-374597164)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374808256)]);
				dataRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
				dataRow[StringLookup.Get(-374550112)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374550112)]);
				dataRow[StringLookup.Get(-374851023)] = ValueConverter.ToText(dataTable.Rows[i][StringLookup.Get(-374851023)]);
				this.serialTable.Rows.Add(dataRow);
			}
		}
		dataTable = null;
	}

	/// <summary>
	/// Rebuilds paymentTable from the stored payments and sums their amounts into paidAmount, which
	/// LoadDocument uses to lock the account and currency. paidAmount is reset before the loop, so
	/// each load starts from zero.
	/// </summary>
	private void LoadPayments(string number)
	{
		this.dataAccess.SetQuery(StringLookup.Get(-374825005));
		this.dataAccess.AddParameter(StringLookup.Get(-374808428), number);
		DataTable dataTable = null;
		int num = this.dataAccess.Fill(StringLookup.Get(-374597992), ref dataTable);
		if (num > 0)
		{
			return;
		}
		this.CreatePaymentTable();
		this.paidAmount = 0.0;
		foreach (DataRow dataRow in dataTable.Rows)
		{
			DataRow dataRow2 = this.paymentTable.NewRow();
			dataRow2[StringLookup.Get(-374807871)] = ValueConverter.ToText(dataRow[StringLookup.Get(-374807871)]);
			dataRow2[StringLookup.Get(-374808031)] = ValueConverter.ToDouble(dataRow[StringLookup.Get(-374808347)]);
			this.paidAmount += ValueConverter.ToDouble(dataRow[StringLookup.Get(-374808347)]);
			this.paymentTable.Rows.Add(dataRow2);
		}
	}

	/// <summary>
	/// Converts every line's price to the current currency and rate through FetchConvertedAmount,
	/// rounds it and recomputes the line amount. Each row not carrying the insert status is marked
	/// changed, so the save rewrites every line. OnCurrencyChanged and OnRateChanged call this
	/// method.
	/// </summary>
	private void RepriceLines()
	{
		DataTable dataTable = (DataTable)this.detailGrid.DataSource;
		string text = string.Empty;
		string text2 = string.Empty;
		double num = 0.0;
		// UpdateRateState runs first, even when no table is bound.
		this.UpdateRateState();
		if (dataTable == null)
		{
			return;
		}
		foreach (DataRow dataRow in dataTable.Rows)
		{
			dataRow.BeginEdit();
			text = ValueConverter.ToText(dataRow[StringLookup.Get(-374550112)]);
			text2 = ValueConverter.ToText(dataRow[StringLookup.Get(-374550140)]);
			num = this.recordGateway.FetchConvertedAmount(text, text2, this.currencyCombo.Text, Convert.ToDouble(this.rateEdit.EditValue));
			num = Math.Round(num, AppSettings.UserName);
			dataRow[StringLookup.Get(-374550213)] = num;
			// Line amount = (price − discount% × price) × quantity, using the newly converted
			// price. Every row not still new is marked changed so the save rewrites it.
			dataRow[StringLookup.Get(-374600381)] = (num - ValueConverter.ToDouble(dataRow[StringLookup.Get(-374521268)]) / 100.0 * num) * ValueConverter.ToDouble(dataRow[StringLookup.Get(-374601142)]);
			if (!ValueConverter.ToText(dataRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
			{
				dataRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
			}
			dataRow.EndEdit();
		}
		this.RecalculateTotals();
	}

	/// <summary>
	/// Disables the rate editor when the currency text equals AppSettings.UserId and enables it
	/// otherwise.
	/// </summary>
	private void UpdateRateState()
	{
		if (this.currencyCombo.Text.Equals(AppSettings.UserId))
		{
			this.rateEdit.Enabled = false;
			return;
		}
		this.rateEdit.Enabled = true;
	}

	/// <summary>
	/// Deletes the document. A New document only gives its number back through ReleaseNumber. A
	/// stored document queues payment reversal, a QueueSimpleCommand entry, stock reversal of its
	/// lines, and deletion of lines and then the header, all in one batch. On success the list
	/// forms refresh, the number is released and the form goes to Closed. With confirm set to
	/// false, as OnFormClosing passes it, no question is asked.
	/// </summary>
	private void DeleteDocument(bool confirm)
	{
		// Permission is checked only for stored documents; discarding a New document needs none.
		if ((this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.View) && !this.permissionChecker.IsAllowed(StringLookup.Get(-374792483), PermissionChecker.AccessLevel.Delete, true))
		{
			return;
		}
		string text = string.Empty;
		int num = 0;
		string text2 = this.numberEdit.Text.Trim();
		string text3 = this.numberEdit.Text.Trim();
		ValueConverter.SetProgress(0);
		if (confirm)
		{
			if (this.editMode == ValueConverter.EditMode.New)
			{
				text = string.Format(StringLookup.Get(-374804756), text3);
			}
			else if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.View)
			{
				text = string.Format(StringLookup.Get(-374517687), text3);
			}
			if (MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
		}
		if (this.editMode == ValueConverter.EditMode.New)
		{
			ValueConverter.SetProgress(50);
			this.referenceUpdater.ReleaseNumber(text3);
			this.editMode = ValueConverter.EditMode.Closed;
			this.ApplyMode();
			ValueConverter.SetProgress(100);
			return;
		}
		// All side effects are queued from the stored data first; the lines are deleted next, and
		// the header last.
		if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.View)
		{
			string text4 = string.Empty;
			RecordWriter dataManager = new RecordWriter();
			this.QueuePaymentReversal(text2, ref dataManager);
			ValueConverter.SetProgress(30);
			this.recordGateway.QueueSimpleCommand(text2, this.transactionType, StringLookup.Get(-374582255), ref dataManager);
			this.QueueDetailReversal(text2, ref dataManager);
			ValueConverter.SetProgress(60);
			dataManager.Begin(RecordWriter.BatchKind.del, this.detailTableName);
			dataManager.Where(StringLookup.Get(-374597610), StringLookup.Get(-374582135), text2, string.Empty);
			dataManager.EndCommand();
			ValueConverter.SetProgress(80);
			dataManager.Begin(RecordWriter.BatchKind.del, this.headerTableName);
			dataManager.Where(StringLookup.Get(-374597610), StringLookup.Get(-374582135), text2, string.Empty);
			dataManager.EndCommand();
			num = dataManager.Execute(out text4);
			dataManager = null;
			if (num == 0)
			{
				this.RefreshListForms();
				this.referenceUpdater.ReleaseNumber(text3);
				this.editMode = ValueConverter.EditMode.Closed;
				this.ApplyMode();
				ValueConverter.SetProgress(100);
				return;
			}
			text = string.Format(StringLookup.Get(-374804796), text3);
			ErrorReporter.ShowTextDialog(text, text4);
		}
	}

	/// <summary>
	/// Queues, for each stored payment, a balance adjustment of the negated amount, then one delete
	/// of every payment row for the number. A failed query queues nothing.
	/// </summary>
	private void QueuePaymentReversal(string number, ref RecordWriter writer)
	{
		string text = string.Empty;
		double num = 0.0;
		this.dataAccess.SetQuery(StringLookup.Get(-374808240));
		this.dataAccess.AddParameter(StringLookup.Get(-374808428), number);
		DataTable dataTable = null;
		int num2 = this.dataAccess.Fill(StringLookup.Get(-374597992), ref dataTable);
		if (num2 > 0)
		{
			return;
		}
		foreach (DataRow dataRow in dataTable.Rows)
		{
			text = ValueConverter.ToText(dataRow[StringLookup.Get(-374807871)]);
			num = ValueConverter.ToDouble(dataRow[StringLookup.Get(-374808347)]);
			this.balanceCalculator.QueueAdjustment(text, this.balanceType, num * -1.0, 0.0, ref writer);
		}
		writer.Begin(RecordWriter.BatchKind.del, StringLookup.Get(-374808328));
		writer.Where(StringLookup.Get(-374808380), StringLookup.Get(-374582135), number, string.Empty);
		writer.EndCommand();
	}

	/// <summary>
	/// Queues one stock entry per stored line with its stored quantity, unnegated, against
	/// previousWarehouse. This undoes the negated entries queued when the lines were saved.
	/// </summary>
	private void QueueDetailReversal(string number, ref RecordWriter writer)
	{
		this.dataAccess.SetQuery(StringLookup.Get(-374804935));
		this.dataAccess.AddParameter(StringLookup.Get(-374598005), number);
		DataTable dataTable = null;
		int num = this.dataAccess.Fill(this.detailTableName, ref dataTable);
		if (num > 0)
		{
			return;
		}
		if (dataTable == null)
		{
			return;
		}
		foreach (DataRow dataRow in dataTable.Rows)
		{
			this.recordGateway.QueueStatusFlag(ValueConverter.ToText(dataRow[StringLookup.Get(-374550543)]), this.previousWarehouse, ValueConverter.ToText(dataRow[StringLookup.Get(-374550746)]), ValueConverter.ToDouble(dataRow[StringLookup.Get(-374597274)]), ValueConverter.ToText(dataRow[StringLookup.Get(-374572288)]), ref writer);
		}
		dataTable = null;
	}

	/// <summary>
	/// Wraps the save in BeginWait and EndWait. SaveDocument returns normally on every failure path
	/// it checks, so EndWait runs after each of them.
	/// </summary>
	private void OnSaveClick(object sender, EventArgs e)
	{
		ValueConverter.BeginWait();
		this.SaveDocument();
		ValueConverter.EndWait();
	}

	/// <summary>
	/// A new document is refused while the current one is New or Edit: a message with the number is
	/// shown and the form stays as it is. From View or Closed the form resets, enters New and takes
	/// a fresh number.
	/// </summary>
	private void OnNewClick(object sender, EventArgs e)
	{
		if (!this.permissionChecker.IsAllowed(StringLookup.Get(-374792483), PermissionChecker.AccessLevel.Add, true))
		{
			return;
		}
		if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.New)
		{
			string text = string.Format(StringLookup.Get(-374598408), this.numberEdit.EditValue);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
			return;
		}
		this.ResetForm();
		this.editMode = ValueConverter.EditMode.New;
		this.ApplyMode();
		this.AssignNewNumber();
	}

	private void OnDeleteClick(object sender, EventArgs e)
	{
		ValueConverter.BeginWait();
		this.DeleteDocument(true);
		ValueConverter.EndWait();
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		base.Close();
	}

	private void OnEditorChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Deletes the selected grid row after confirmation. An empty selection or missing cell throws,
	/// the exception is swallowed, and the empty item text ends the method. The serial rows tied to
	/// the line's key are removed, the remaining lines renumbered and the totals recalculated. The
	/// database sees the deletion only on save, where stored lines missing from the grid are
	/// deleted.
	/// </summary>
	private void OnDeleteRowClick(object sender, EventArgs e)
	{
		int selectedRowHandle = -1;
		string text = string.Empty;
		string str = string.Empty;
		this.numberEdit.Text.Trim();
		try
		{
			selectedRowHandle = this.detailView.GetSelectedRows()[0];
			text = this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374550112)).ToString();
			str = this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374597164)).ToString();
		}
		catch (Exception)
		{
		}
		if (text.Equals(string.Empty))
		{
			return;
		}
		string text2 = string.Format(StringLookup.Get(-374598552), text);
		if (MessageBox.Show(text2, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			this.detailView.DeleteRow(selectedRowHandle);
			ValueConverter.RemoveRows(this.serialTable, str);
			ValueConverter.RenumberRows((DataTable)this.detailGrid.DataSource);
			this.RecalculateTotals();
		}
	}

	/// <summary>
	/// Opens CreditDialog for the selected line. It passes the quantity scaled by FetchScaledValue,
	/// the line key, the current number and serialTable, so serials entered in the dialog belong to
	/// that line. A line whose type equals the rejected type value gets a message instead.
	/// MarkChanged runs only when the dialog reports changes.
	/// </summary>
	private void OnCreditClick(object sender, EventArgs e)
	{
		int selectedRowHandle = -1;
		string str = string.Empty;
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		double num = 0.0;
		double num2 = 0.0;
		try
		{
			selectedRowHandle = this.detailView.GetSelectedRows()[0];
			str = this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374550112)).ToString();
			text2 = this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374597164)).ToString();
			text3 = this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374550140)).ToString();
			text = this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374521051)).ToString();
			// This cast needs the cell to hold a boxed double, which the detail table's typed
			// column provides. Otherwise the catch leaves the quantity at 0.
			num = (double)this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374601142));
		}
		catch (Exception)
		{
		}
		if (str.Equals(string.Empty))
		{
			text = string.Format(StringLookup.Get(-374805342));
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (text.Equals(StringLookup.Get(-374582079)))
		{
			text = string.Format(StringLookup.Get(-374805353));
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		num2 = this.recordGateway.FetchScaledValue(str, text3, num);
		CreditDialog creditDialog = new CreditDialog(str, text2, null, this.currentNumber, num2, this.transactionType, this.serialTable);
		creditDialog.SetWarehouse(this.warehouseCombo.Text);
		creditDialog.ShowDialog();
		if (creditDialog.HasChanges())
		{
			this.MarkChanged();
		}
	}

	/// <summary>
	/// Refreshes per-row state when the selection changes; LoadDocument also calls it with nulls.
	/// The item code is editable only when nothing is selected, and totals flagged by
	/// OnDetailCellValueChanged are recalculated here. For a row with an item, the credit button
	/// follows the line type, and the item's picture, caption and unit list are loaded.
	/// </summary>
	private void OnDetailSelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		int selectedRowHandle = -1;
		string str = string.Empty;
		string text = string.Empty;
		try
		{
			selectedRowHandle = this.detailView.GetSelectedRows()[0];
			str = this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374550112)).ToString();
			text = this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374521051)).ToString();
			this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374550140)).ToString();
		}
		catch (Exception)
		{
		}
		// selectedRowHandle stays -1 when the lookup threw, so an empty selection unlocks the item
		// code.
		if (selectedRowHandle < 0)
		{
			this.itemCodeColumn.OptionsColumn.AllowEdit = true;
		}
		else
		{
			this.itemCodeColumn.OptionsColumn.AllowEdit = false;
		}
		if (this.totalsDirty)
		{
			this.RecalculateTotals();
			this.totalsDirty = false;
		}
		if (str.Equals(string.Empty))
		{
			this.creditButton.Enabled = false;
			return;
		}
		if (text.Equals(StringLookup.Get(-374582255)))
		{
			this.creditButton.Enabled = true;
		}
		else
		{
			this.creditButton.Enabled = false;
		}
		this.itemCodeColumn.OptionsColumn.AllowEdit = false;
		this.recordGateway.LoadImageAndCaption(str, this.itemPicture, this.pictureCaption);
		this.allocationEngine.FillUnits(this.unitRepository, str);
	}

	/// <summary>
	/// Reacts to a committed cell edit. For the item code column it fills the line from
	/// documentContext, which OnDetailValidatingEditor filled just before; a line number of 0 or
	/// less marks a fresh line, which gets a new key, line number and the insert status. For note,
	/// quantity, price and discount it recomputes the amount where needed and marks loaded lines as
	/// changed.
	/// </summary>
	private void OnDetailCellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		object value = e.Value;
		double num = 0.0;
		double num2 = 0.0;
		double num3 = 0.0;
		double num4 = 0.0;
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string text4 = string.Empty;
		string text5 = string.Empty;
		string text6 = string.Empty;
		string a = string.Empty;
		int num5 = 0;
		int num6 = -1;
		try
		{
			// a holds the row's status. Rows with the insert status keep it through later edits,
			// so they are still inserted on save.
			a = this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597339)).ToString();
		}
		catch (Exception)
		{
		}
		if (e.Column.FieldName.Equals(StringLookup.Get(-374550112)))
		{
			text3 = e.Value.ToString();
			text3 = this.documentContext.GetItemCode();
			text = this.documentContext.GetItemName();
			text2 = this.documentContext.GetUnit();
			text4 = this.documentContext.GetItemType();
			num = this.documentContext.GetPrice();
			text5 = this.documentContext.GetLocation();
			text6 = this.documentContext.GetGroup();
			num5 = ValueConverter.CountRows(this.detailTable);
			num3 = 1.0;
			try
			{
				num3 = Convert.ToDouble(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142)));
				num6 = Convert.ToInt32(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597320)));
			}
			catch (Exception)
			{
			}
			// The price from documentContext is replaced by a conversion of the item's price for
			// its unit into the current currency and rate.
			num = this.recordGateway.FetchConvertedAmount(text3, text2, this.currencyCombo.Text, Convert.ToDouble(this.rateEdit.EditValue));
			string value2 = string.Empty;
			// The key joins the number, the user, the clock ticks and lastLineNumber with a
			// separator. lastLineNumber is raised first, so each new key ends with a larger
			// sequence than any loaded key.
			if (num6 <= 0)
			{
				this.lastLineNumber++;
				// num5, the row count plus one, becomes the visible line number.
				num5++;
				string[] keyParts = new string[]
				{
					this.numberEdit.Text,
					StringLookup.Get(-374586280),
					this.userEdit.Text,
					StringLookup.Get(-374586280),
					DateTime.Now.Ticks.ToString(),
					StringLookup.Get(-374586280),
					this.lastLineNumber.ToString()
				};
				value2 = string.Concat(keyParts);
				if (a.Equals(string.Empty))
				{
					this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597890));
				}
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597164), value2);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597320), num5);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374602098), text);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550140), text2);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), num3);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), num);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521268), 0);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374436580), 0);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521051), text4);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374572288), text5);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550727), text6);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802452), string.Empty);
				this.itemCodeColumn.OptionsColumn.AllowEdit = false;
			}
			else
			{
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374602098), text);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550140), text2);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), num3);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), num);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521268), 0);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374436580), 0);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521051), text4);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374572288), text5);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550727), text6);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802452), string.Empty);
			}
			this.allocationEngine.FillUnits(this.unitRepository, text3);
		}
		else if (e.Column.FieldName.Equals(StringLookup.Get(-374802452)))
		{
			try
			{
				if (!a.Equals(StringLookup.Get(-374597890)))
				{
					this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.Get(-374601142)))
		{
			// On a quantity change, amount = |quantity| × (price − discount% × price). Example:
			// quantity 3, price 20 and discount 10 give 3 × 18 = 54.
			try
			{
				num = Convert.ToDouble(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550213)));
				num3 = Math.Abs(Convert.ToDouble(value));
				num2 = Convert.ToDouble(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521268)));
				num4 = num3 * (num - num2 / 100.0 * num);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374600381), num4);
				if (!a.Equals(StringLookup.Get(-374597890)))
				{
					this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.Get(-374550213)))
		{
			// On a price change the same formula runs with the absolute value of the new price.
			try
			{
				num = Math.Abs(Convert.ToDouble(value));
				num3 = Math.Abs(Convert.ToDouble(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142))));
				num2 = Convert.ToDouble(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521268)));
				num4 = num3 * (num - num2 / 100.0 * num);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374600381), num4);
				if (!a.Equals(StringLookup.Get(-374597890)))
				{
					this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.Get(-374521268)))
		{
			// On a discount change the same formula runs with the absolute value of the new
			// percent.
			try
			{
				num = Convert.ToDouble(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550213)));
				num3 = Math.Abs(Convert.ToDouble(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142))));
				num2 = Math.Abs(Convert.ToDouble(value));
				num4 = num3 * (num - num2 / 100.0 * num);
				this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374600381), num4);
				if (!a.Equals(StringLookup.Get(-374597890)))
				{
					this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		// totalsDirty is set after the recalculation, so the next selection change or grid leave
		// recalculates once more.
		this.RecalculateTotals();
		this.totalsDirty = true;
	}

	/// <summary>
	/// Suppresses the grid's own invalid-row prompt; OnDetailValidateRow sets Valid itself.
	/// </summary>
	private void OnDetailInvalidRow(object sender, InvalidRowExceptionEventArgs e)
	{
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	/// <summary>
	/// Normalises a row when the grid validates it. An empty item code marks the row invalid and
	/// sends a key sequence. Lines of the serial-checked type are floored to whole quantities, and
	/// a row that began as the new-item row opens CreditDialog so its serials can be entered.
	/// Quantity, price and discount are written back as absolute values, column focus is restored
	/// and newRowPending cleared.
	/// </summary>
	private void OnDetailValidateRow(object sender, ValidateRowEventArgs e)
	{
		double num = 0.0;
		double num2 = 0.0;
		double num3 = 0.0;
		string anObject = string.Empty;
		double num4 = 0.0;
		string text = string.Empty;
		string text2 = string.Empty;
		string str = string.Empty;
		try
		{
			num = Convert.ToDouble(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142)));
			num2 = Convert.ToDouble(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550213)));
			num3 = Convert.ToDouble(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521268)));
			text = Convert.ToString(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521051)));
			anObject = Convert.ToString(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
			text2 = Convert.ToString(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550140)));
			str = Convert.ToString(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597164)));
		}
		catch (Exception)
		{
		}
		// The method does not return after marking the row invalid, so the absolute values below
		// are still written back.
		if (anObject.Equals(string.Empty))
		{
			e.Valid = false;
			SendKeys.Send(StringLookup.Get(-374598566));
		}
		if (text.Equals(StringLookup.Get(-374582255)))
		{
			num = Math.Floor(num);
			if (this.newRowPending)
			{
				num4 = this.recordGateway.FetchScaledValue(anObject, text2, num);
				CreditDialog creditDialog = new CreditDialog(anObject, str, null, this.currentNumber, num4, this.transactionType, this.serialTable);
				creditDialog.SetWarehouse(this.warehouseCombo.Text);
				creditDialog.ShowDialog();
			}
		}
		num = Math.Abs(num);
		num2 = Math.Abs(num2);
		num3 = Math.Abs(num3);
		this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), num);
		this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), num2);
		this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521268), num3);
		this.SetColumnFocus(true);
		if (e.RowHandle < 0)
		{
			this.itemCodeColumn.OptionsColumn.AllowEdit = true;
		}
		this.newRowPending = false;
	}

	/// <summary>
	/// A negative shipping value is made positive before the totals are recalculated.
	/// </summary>
	private void OnShippingChanged(object sender, EventArgs e)
	{
		this.shippingEdit.EditValue = Math.Abs(Convert.ToDouble(this.shippingEdit.EditValue));
		this.RecalculateTotals();
	}

	/// <summary>
	/// Updates the time display on each tick of clockTimer, which InitializeComponent sets to 1000
	/// ms.
	/// </summary>
	private void OnClockTick(object sender, EventArgs e)
	{
		this.timeEdit.Text = DateTime.Now.ToString(StringLookup.Get(-374598738));
	}

	/// <summary>
	/// Blocks closing while serial counts mismatch. For a New or Edit document it asks whether to
	/// save. Yes runs SaveDocument but still cancels the close, leaving the form open to show the
	/// result. Cancel keeps the form open. No on a New document calls DeleteDocument(false) to
	/// release its number, and No on an Edit document closes without saving.
	/// </summary>
	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		int num = this.CheckSerialCounts();
		if (num == 1)
		{
			e.Cancel = true;
			return;
		}
		if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.New)
		{
			string text = string.Format(StringLookup.Get(-374598721), this.numberEdit.EditValue);
			DialogResult dialogResult = MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				this.SaveDocument();
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.No && this.editMode == ValueConverter.EditMode.New)
			{
				this.DeleteDocument(false);
			}
		}
		ValueConverter.ShowHint(ValueConverter.IdleHint);
	}

	/// <summary>
	/// A result of 1 from ShowPicker means a pick was made: the account list is refilled so the
	/// chosen code is present, then the account and its currency are set. Any other result clears
	/// the account.
	/// </summary>
	private void OnAccountButtonClick(object sender, EventArgs e)
	{
		AccountPicker accountPicker = new AccountPicker();
		int num = accountPicker.ShowPicker();
		if (num == 1)
		{
			this.allocationEngine.FillAccounts(this.accountLookup, StringLookup.Get(-374505869));
			this.accountLookup.EditValue = accountPicker.SelectedCode();
			this.currencyCombo.EditValue = this.allocationEngine.GetAccountCurrency(accountPicker.SelectedCode());
			return;
		}
		this.accountLookup.EditValue = string.Empty;
	}

	/// <summary>
	/// Opens ItemPickerForm with the trimmed number and transactionType; the using block disposes
	/// it after the modal dialog closes.
	/// </summary>
	private void OnPrintClick(object sender, EventArgs e)
	{
		string text = this.numberEdit.Text.Trim();
		using (ItemPickerForm itemPickerForm = new ItemPickerForm(text, this.transactionType))
		{
			itemPickerForm.ShowDialog();
		}
	}

	private void OnFieldChanged(object sender, EventArgs e)
	{
		this.MarkChanged();
	}

	/// <summary>
	/// ReadCurrency fills the rate, plus totalAccountCode and rateAccountCode by reference, for the
	/// chosen currency. One unusedText variable receives both remaining outputs. All lines are then
	/// repriced at the new rate.
	/// </summary>
	private void OnCurrencyChanged(object sender, EventArgs e)
	{
		if (!AppSettings.UseCurrency)
		{
			return;
		}
		double num = 0.0;
		string unusedText = string.Empty;
		this.allocationEngine.ReadCurrency(this.currencyCombo.Text, ref num, ref this.totalAccountCode, ref unusedText, ref this.rateAccountCode, ref unusedText);
		this.rateEdit.EditValue = num;
		this.RepriceLines();
	}

	private void OnNumberChanged(object sender, EventArgs e)
	{
		this.MarkChanged();
	}

	private void OnDateChanged(object sender, EventArgs e)
	{
		this.MarkChanged();
	}

	/// <summary>
	/// Changing the account resets the currency to the account's own through GetAccountCurrency.
	/// </summary>
	private void OnAccountChanged(object sender, EventArgs e)
	{
		this.currencyCombo.EditValue = this.allocationEngine.GetAccountCurrency(this.accountLookup.EditValue.ToString());
		this.MarkChanged();
	}

	/// <summary>
	/// A rate of zero or below is replaced by 1 before repricing; for example, 0 or −2 both become
	/// 1.
	/// </summary>
	private void OnRateChanged(object sender, EventArgs e)
	{
		if (Convert.ToDouble(this.rateEdit.EditValue) <= 0.0)
		{
			this.rateEdit.EditValue = new decimal(1);
		}
		this.RepriceLines();
		this.MarkChanged();
	}

	private void OnTaxFieldChanged(object sender, EventArgs e)
	{
		this.MarkChanged();
	}

	private void OnOtherFieldChanged(object sender, EventArgs e)
	{
		this.MarkChanged();
	}

	private void OnNoteChanged(object sender, EventArgs e)
	{
		this.MarkChanged();
	}

	private void OnWarehouseChanged(object sender, EventArgs e)
	{
		this.MarkChanged();
	}

	/// <summary>
	/// Form shortcuts: Return sends a key sequence; F9 is new, F11 save, F12 delete, Ctrl+P print
	/// and Ctrl+End close. PageDown moves focus to the grid, or from the grid to the note; PageUp
	/// goes to the number. Each button action except close runs only when its button is enabled, so
	/// the shortcuts follow ApplyMode.
	/// </summary>
	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			SendKeys.Send(StringLookup.Get(-374573042));
		}
		if (e.KeyCode != Keys.F9)
		{
			if (e.KeyCode != Keys.F11)
			{
				if (e.KeyCode != Keys.F12)
				{
					if (e.KeyCode == Keys.P)
					{
						if (e.Control && this.printButton.Enabled)
						{
							this.OnPrintClick(null, null);
							return;
						}
					}
					else if (e.KeyCode == Keys.End)
					{
						if (e.Control)
						{
							this.OnCloseClick(null, null);
							return;
						}
					}
					else if (e.KeyCode == Keys.PageDown)
					{
						if (!this.detailGrid.Focused)
						{
							this.detailGrid.Focus();
							return;
						}
						this.noteEdit.Focus();
						return;
					}
					else if (e.KeyCode == Keys.PageUp)
					{
						this.numberEdit.Focus();
						return;
					}
				}
				else
				{
					e.Handled = true;
					if (this.deleteButton.Enabled)
					{
						this.OnDeleteClick(null, null);
						return;
					}
				}
			}
			else
			{
				e.Handled = true;
				if (this.saveButton.Enabled)
				{
					this.OnSaveClick(null, null);
					return;
				}
			}
		}
		else if (this.newButton.Enabled)
		{
			this.OnNewClick(null, null);
		}
	}

	private void OnFormResize(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Delete in the grid removes the selected row. Any other key is passed to the form handler,
	/// since OnGridEnter turns KeyPreview off while the grid has focus.
	/// </summary>
	private void OnGridKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			this.OnDeleteRowClick(null, null);
			return;
		}
		this.OnFormKeyDown(sender, e);
	}

	/// <summary>
	/// Each Enter handler here shows a hint for the control being entered. The main buttons'
	/// handlers clear the hint with an empty string.
	/// </summary>
	private void OnNumberEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.NumberHint);
	}

	private void OnDateEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.DateHint);
	}

	private void OnLookupEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.LookupHint);
	}

	private void OnCustomerEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.CustomerHint);
	}

	private void OnCurrencyEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.CurrencyHint);
	}

	private void OnRateEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.RateHint);
	}

	/// <summary>
	/// KeyPreview is off while this editor has focus, so the form's KeyDown shortcuts and Return
	/// handling don't run until OnMemoLeave turns it back on.
	/// </summary>
	private void OnMemoEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.MemoHint);
		base.KeyPreview = false;
	}

	private void OnMemoLeave(object sender, EventArgs e)
	{
		base.KeyPreview = true;
	}

	private void OnSearchEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.SearchHint);
	}

	private void OnFilterEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.FilterHint);
	}

	private void OnCodeEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.CodeHint);
	}

	/// <summary>
	/// While the grid has focus, keys reach the form handler only through OnGridKeyDown;
	/// OnGridLeave restores KeyPreview.
	/// </summary>
	private void OnGridEnter(object sender, EventArgs e)
	{
		base.KeyPreview = false;
		ValueConverter.ShowHint(ValueConverter.GridHint);
	}

	private void OnDescriptionEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.NoteHint);
	}

	private void OnDiscountEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.DiscountHint);
	}

	private void OnPaymentEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.PaymentHint);
	}

	private void OnReferenceEnter(object sender, EventArgs e)
	{
	}

	private void OnTaxEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.TaxHint);
	}

	private void OnAmountEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.AmountHint);
	}

	private void OnShippingEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.ShippingHint);
	}

	private void OnOptionButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.ButtonHint);
	}

	private void OnAccountButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.ButtonHint);
	}

	private void OnDeleteRowButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.ButtonHint);
	}

	private void OnCreditButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.ButtonHint);
	}

	private void OnExtraButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.ButtonHint);
	}

	private void OnNewButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnSaveButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnDeleteButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnPrintButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnCloseButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnNoteEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.NoteHint);
	}

	private void OnTaxPercentEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.TaxHint);
	}

	private void OnTotalEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.TotalHint);
	}

	private void OnChangeEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.ChangeHint);
	}

	private void OnSubtotalEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.AmountHint);
	}

	private void OnGrandTotalEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.AmountHint);
	}

	/// <summary>
	/// ValueInputDialog starts from extraAccountCode. A result of 1 stores the entered code and
	/// marks the document changed; any other result leaves the code as it was.
	/// </summary>
	private void OnExtraAccountClick(object sender, EventArgs e)
	{
		ValueInputDialog valueInputDialog = new ValueInputDialog(StringLookup.Get(-374805542), this.extraAccountCode);
		int num = valueInputDialog.ShowInput();
		if (num == 1)
		{
			this.extraAccountCode = valueInputDialog.GetValue();
			this.MarkChanged();
		}
	}

	/// <summary>
	/// Same pattern for the tax account code, which SaveDocument writes with the header.
	/// </summary>
	private void OnTaxAccountClick(object sender, EventArgs e)
	{
		ValueInputDialog valueInputDialog = new ValueInputDialog(StringLookup.Get(-374805748), this.taxAccountCode);
		int num = valueInputDialog.ShowInput();
		if (num == 1)
		{
			this.taxAccountCode = valueInputDialog.GetValue();
			this.MarkChanged();
		}
	}

	/// <summary>
	/// Same pattern for the shipping account code, also written with the header.
	/// </summary>
	private void OnShippingAccountClick(object sender, EventArgs e)
	{
		ValueInputDialog valueInputDialog = new ValueInputDialog(StringLookup.Get(-374805663), this.shippingAccountCode);
		int num = valueInputDialog.ShowInput();
		if (num == 1)
		{
			this.shippingAccountCode = valueInputDialog.GetValue();
			this.MarkChanged();
		}
	}

	/// <summary>
	/// Same pattern for the total account code. OnCurrencyChanged can also overwrite this code
	/// through ReadCurrency.
	/// </summary>
	private void OnTotalAccountClick(object sender, EventArgs e)
	{
		ValueInputDialog valueInputDialog = new ValueInputDialog(StringLookup.Get(-374805882), this.totalAccountCode);
		int num = valueInputDialog.ShowInput();
		if (num == 1)
		{
			this.totalAccountCode = valueInputDialog.GetValue();
			this.MarkChanged();
		}
	}

	/// <summary>
	/// Tracks the start of a new-item row. The first init for a negative handle sets newRowPending
	/// and, when the focused column is the item code, limits the other columns' focus through
	/// SetColumnFocus(false). A non-negative handle clears the flag, and OnDetailValidateRow reads
	/// and clears it.
	/// </summary>
	private void OnDetailInitNewRow(object sender, InitNewRowEventArgs e)
	{
		string str = string.Empty;
		str = this.detailView.FocusedColumn.FieldName;
		if (e.RowHandle < 0)
		{
			if (!this.newRowPending)
			{
				if (str.Equals(StringLookup.Get(-374550112)))
				{
					this.SetColumnFocus(false);
				}
				this.newRowPending = true;
				return;
			}
		}
		else
		{
			this.newRowPending = false;
		}
	}

	/// <summary>
	/// Looks up the typed item code when the item code cell is validated. Results 0 and 1 copy the
	/// code, barcode, name, unit, type, price, location and group into documentContext and replace
	/// the typed value with the returned code; OnDetailCellValueChanged then fills the row from
	/// documentContext. Any other result sends two key sequences, sets the invalid text and rejects
	/// the value. Empty input passes unchecked.
	/// </summary>
	private void OnDetailValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
	{
		int selectedRowHandle = -1;
		double num = 0.0;
		string fieldName = string.Empty;
		string text = string.Empty;
		string text2 = string.Empty;
		string text4 = string.Empty;
		string text5 = string.Empty;
		string text6 = string.Empty;
		string text3 = string.Empty;
		string text7 = string.Empty;
		string text8 = string.Empty;
		this.numberEdit.Text.Trim();
		try
		{
			fieldName = this.detailView.FocusedColumn.FieldName;
			selectedRowHandle = this.detailView.GetSelectedRows()[0];
			this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374597339)).ToString();
			this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374550112)).ToString();
			this.detailView.GetRowCellValue(selectedRowHandle, StringLookup.Get(-374597164)).ToString();
		}
		catch (Exception)
		{
		}
		if (fieldName.Equals(StringLookup.Get(-374550112)))
		{
			try
			{
				text3 = e.Value.ToString().Trim();
			}
			catch (Exception)
			{
			}
			if (text3.ToString().Equals(string.Empty))
			{
				return;
			}
			int num2 = this.recordGateway.LoadRecordDetailsWithOptions(text3, this.itemPicture, this.pictureCaption, ref text, ref text2, ref text4, ref text5, ref num, ref text6, this.accountLookup.EditValue.ToString(), ref text7, ValueConverter.SearchScope.Sales, true, ref text8);
			if (num2 == 0 || num2 == 1)
			{
				this.documentContext.SetItemCode(text);
				this.documentContext.SetBarcode(text2);
				this.documentContext.SetItemName(text4);
				this.documentContext.SetUnit(text5);
				this.documentContext.SetItemType(text6);
				this.documentContext.SetPrice(num);
				this.documentContext.SetLocation(text7);
				this.documentContext.SetGroup(text8);
				if (num2 == 0)
				{
					e.Value = text;
					return;
				}
				e.Value = text;
				return;
			}
			else
			{
				SendKeys.Send(StringLookup.Get(-374598566));
				SendKeys.Send(StringLookup.Get(-374598566));
				e.ErrorText = ValueConverter.InvalidValueText;
				e.Value = null;
				e.Valid = false;
			}
		}
	}

	private void OnDetailKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.PageDown)
		{
			this.noteEdit.Focus();
		}
	}

	/// <summary>
	/// When the unit cell changes on a row that has an item, the price is recomputed for that unit
	/// in the current currency and rate. Rows without an item are ignored.
	/// </summary>
	private void OnDetailCellValueChanging(object sender, CellValueChangedEventArgs e)
	{
		string text = string.Empty;
		string arg = string.Empty;
		string text2 = string.Empty;
		double num = 0.0;
		try
		{
			text = Convert.ToString(this.detailView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
			text2 = this.detailView.FocusedColumn.FieldName;
		}
		catch (Exception)
		{
		}
		if (text.Equals(string.Empty))
		{
			return;
		}
		if (text2.Equals(StringLookup.Get(-374550140)))
		{
			arg = e.Value.ToString();
			num = this.recordGateway.FetchConvertedAmount(text, arg, this.currencyCombo.Text, Convert.ToDouble(this.rateEdit.EditValue));
			this.detailView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), num);
		}
	}

	/// <summary>
	/// Restores the KeyPreview that OnGridEnter cleared and runs any pending totals.
	/// </summary>
	private void OnGridLeave(object sender, EventArgs e)
	{
		base.KeyPreview = true;
		if (this.totalsDirty)
		{
			this.RecalculateTotals();
			this.totalsDirty = false;
		}
	}

	/// <summary>
	/// Totals are recalculated each time a row is committed.
	/// </summary>
	private void OnDetailRowUpdated(object sender, RowObjectEventArgs e)
	{
		this.RecalculateTotals();
	}

	private void OnSubtotalChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// FilterDialog edits addShippingToTotal and includeAccountCode. A result of 1 applies both,
	/// recalculates so the grand total adds or drops shipping, and marks the document changed; both
	/// values are saved with the header.
	/// </summary>
	private void OnShippingOptionClick(object sender, EventArgs e)
	{
		FilterDialog filterDialog = new FilterDialog();
		filterDialog.SetIncluded(this.addShippingToTotal);
		filterDialog.SetAccount(this.includeAccountCode);
		filterDialog.SetReadOnly(false);
		int num = filterDialog.ShowFilter();
		if (num == 1)
		{
			this.addShippingToTotal = filterDialog.GetIncluded();
			this.includeAccountCode = filterDialog.GetAccount();
			this.RecalculateTotals();
			this.MarkChanged();
		}
	}

	/// <summary>
	/// Spin events are marked handled, so spinning the editor doesn't change its value.
	/// </summary>
	private void OnQuantitySpin(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void OnPriceSpin(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void OnTotalSpin(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void OnShippingSpin(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	/// <summary>
	/// A negative tax percent is made positive before the totals are recalculated.
	/// </summary>
	private void OnTaxPercentChanged(object sender, EventArgs e)
	{
		this.taxPercentEdit.EditValue = Math.Abs(Convert.ToDouble(this.taxPercentEdit.EditValue));
		this.RecalculateTotals();
	}

	/// <summary>
	/// Disables the grid's context menu.
	/// </summary>
	private void OnDetailPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	/// <summary>
	/// The new-item row has a negative handle, and the item code can be typed only there. An
	/// existing line's item code is locked once focus is on it.
	/// </summary>
	private void OnDetailFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		if (e.FocusedRowHandle < 0)
		{
			this.itemCodeColumn.OptionsColumn.AllowEdit = true;
			return;
		}
		this.itemCodeColumn.OptionsColumn.AllowEdit = false;
	}

	/// <summary>
	/// Corrects values when the grid asks for a cell editor. A quantity of zero or below becomes
	/// its absolute value, with 0 becoming 1, and a negative price or discount becomes positive.
	/// Examples: −3 becomes 3 and 0 becomes 1. Null and DBNull cells are skipped.
	/// </summary>
	private void OnDetailCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
	{
		string fieldName = e.Column.FieldName;
		int rowHandle = e.RowHandle;
		object cellValue = e.CellValue;
		if (cellValue == null)
		{
			return;
		}
		if (cellValue == DBNull.Value)
		{
			return;
		}
		if (fieldName.Equals(StringLookup.Get(-374601142)))
		{
			double num = 0.0;
			num = Convert.ToDouble(cellValue);
			if (num <= 0.0)
			{
				num = Math.Abs(num);
				if (num == 0.0)
				{
					num = 1.0;
				}
				this.detailView.SetRowCellValue(rowHandle, fieldName, num);
				return;
			}
		}
		else if (fieldName.Equals(StringLookup.Get(-374550213)) || fieldName.Equals(StringLookup.Get(-374521268)))
		{
			double num2 = 0.0;
			num2 = Convert.ToDouble(cellValue);
			if (num2 < 0.0)
			{
				num2 = Math.Abs(num2);
				this.detailView.SetRowCellValue(rowHandle, fieldName, num2);
			}
		}
	}

	/// <summary>
	/// Disposes the designer components, including clockTimer, which was created inside this
	/// container.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: it creates the header, grid, totals and button controls, binds each grid
	/// column to its detail table field and wires every event handler above. The field names set
	/// here are the same lookups the code uses to read and write detailTable.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(InvoiceEntryForm));
		this.creditButton = new SimpleButton();
		this.userEdit = new TextEdit();
		this.shippingEdit = new TextEdit();
		this.grandTotalLabel = new LabelControl();
		this.rateEdit = new TextEdit();
		this.itemPicture = new PictureEdit();
		this.deleteRowButton = new SimpleButton();
		this.shippingLabel = new LabelControl();
		this.taxLabel = new LabelControl();
		this.subtotalLabel = new LabelControl();
		this.accountButton = new SimpleButton();
		this.taxAmountEdit = new TextEdit();
		this.subtotalEdit = new TextEdit();
		this.branchEdit = new TextEdit();
		this.grandTotalEdit = new TextEdit();
		this.timeEdit = new TextEdit();
		this.currencyCombo = new ComboBoxEdit();
		this.dateEdit = new DateEdit();
		this.numberEdit = new TextEdit();
		this.detailGrid = new GridControl();
		this.detailView = new GridView();
		this.keyColumn = new GridColumn();
		this.statusColumn = new GridColumn();
		this.typeColumn = new GridColumn();
		this.locationColumn = new GridColumn();
		this.lineNoColumn = new GridColumn();
		this.itemCodeColumn = new GridColumn();
		this.itemCodeRepository = new RepositoryItemTextEdit();
		this.itemNameColumn = new GridColumn();
		this.groupColumn = new GridColumn();
		this.noteColumn = new GridColumn();
		this.quantityColumn = new GridColumn();
		this.quantityRepository = new RepositoryItemTextEdit();
		this.unitColumn = new GridColumn();
		this.unitRepository = new RepositoryItemComboBox();
		this.priceColumn = new GridColumn();
		this.priceRepository = new RepositoryItemTextEdit();
		this.discountColumn = new GridColumn();
		this.discountRepository = new RepositoryItemTextEdit();
		this.amountColumn = new GridColumn();
		this.taxColumn = new GridColumn();
		this.taxRepository = new RepositoryItemTextEdit();
		this.referenceColumn = new GridColumn();
		this.numberRepository = new RepositoryItemTextEdit();
		this.buttonPanel = new PanelControl();
		this.newButton = new SimpleButton();
		this.printButton = new SimpleButton();
		this.deleteButton = new SimpleButton();
		this.closePanel = new Panel();
		this.closeButton = new SimpleButton();
		this.saveButton = new SimpleButton();
		this.spareView1 = new GridView();
		this.spareView2 = new GridView();
		this.clockTimer = new System.Windows.Forms.Timer(this.components);
		this.bottomPanel = new Panel();
		this.noteEdit = new TextEdit();
		this.noteLabel = new LabelControl();
		this.totalsPanel = new Panel();
		this.taxPercentEdit = new TextEdit();
		this.shippingOptionButton = new SimpleButton();
		this.totalAccountButton = new SimpleButton();
		this.shippingAccountButton = new SimpleButton();
		this.taxAccountButton = new SimpleButton();
		this.headerPanel = new Panel();
		this.accountLookup = new LookUpEdit();
		this.warehouseLabel = new LabelControl();
		this.warehouseCombo = new ComboBoxEdit();
		this.rateLabel = new LabelControl();
		this.currencyLabel = new LabelControl();
		this.accountLabel = new LabelControl();
		this.dateLabel = new LabelControl();
		this.numberLabel = new LabelControl();
		this.infoPanel = new Panel();
		this.userLabel = new LabelControl();
		this.branchLabel = new LabelControl();
		this.timeLabel = new LabelControl();
		this.picturePanel = new Panel();
		this.pictureCaption = new LabelControl();
		((ISupportInitialize)this.userEdit.Properties).BeginInit();
		((ISupportInitialize)this.shippingEdit.Properties).BeginInit();
		((ISupportInitialize)this.rateEdit.Properties).BeginInit();
		((ISupportInitialize)this.itemPicture.Properties).BeginInit();
		((ISupportInitialize)this.taxAmountEdit.Properties).BeginInit();
		((ISupportInitialize)this.subtotalEdit.Properties).BeginInit();
		((ISupportInitialize)this.branchEdit.Properties).BeginInit();
		((ISupportInitialize)this.grandTotalEdit.Properties).BeginInit();
		((ISupportInitialize)this.timeEdit.Properties).BeginInit();
		((ISupportInitialize)this.currencyCombo.Properties).BeginInit();
		((ISupportInitialize)this.dateEdit.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)this.dateEdit.Properties).BeginInit();
		((ISupportInitialize)this.numberEdit.Properties).BeginInit();
		((ISupportInitialize)this.detailGrid).BeginInit();
		((ISupportInitialize)this.detailView).BeginInit();
		((ISupportInitialize)this.itemCodeRepository).BeginInit();
		((ISupportInitialize)this.quantityRepository).BeginInit();
		((ISupportInitialize)this.unitRepository).BeginInit();
		((ISupportInitialize)this.priceRepository).BeginInit();
		((ISupportInitialize)this.discountRepository).BeginInit();
		((ISupportInitialize)this.taxRepository).BeginInit();
		((ISupportInitialize)this.numberRepository).BeginInit();
		((ISupportInitialize)this.buttonPanel).BeginInit();
		this.buttonPanel.SuspendLayout();
		this.closePanel.SuspendLayout();
		((ISupportInitialize)this.spareView1).BeginInit();
		((ISupportInitialize)this.spareView2).BeginInit();
		this.bottomPanel.SuspendLayout();
		((ISupportInitialize)this.noteEdit.Properties).BeginInit();
		this.totalsPanel.SuspendLayout();
		((ISupportInitialize)this.taxPercentEdit.Properties).BeginInit();
		this.headerPanel.SuspendLayout();
		((ISupportInitialize)this.accountLookup.Properties).BeginInit();
		((ISupportInitialize)this.warehouseCombo.Properties).BeginInit();
		this.infoPanel.SuspendLayout();
		this.picturePanel.SuspendLayout();
		base.SuspendLayout();
		this.creditButton.Location = new Point(90, 6);
		this.creditButton.Name = StringLookup.Get(-374805908);
		this.creditButton.Size = new Size(81, 23);
		this.creditButton.TabIndex = 1;
		this.creditButton.TabStop = false;
		this.creditButton.Text = StringLookup.Get(-374411595);
		this.creditButton.Click += this.OnCreditClick;
		this.creditButton.Enter += this.OnCreditButtonEnter;
		this.userEdit.Enabled = false;
		this.userEdit.Location = new Point(70, 55);
		this.userEdit.Name = StringLookup.Get(-374599294);
		this.userEdit.Size = new Size(63, 20);
		this.userEdit.TabIndex = 1;
		this.shippingEdit.EditValue = new decimal(new int[4]);
		this.shippingEdit.Location = new Point(343, 53);
		this.shippingEdit.Name = StringLookup.Get(-374805892);
		this.shippingEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.shippingEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.shippingEdit.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
		this.shippingEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.shippingEdit.Properties.EditFormat.FormatString = StringLookup.Get(-374582079);
		this.shippingEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
		this.shippingEdit.Properties.Mask.EditMask = StringLookup.Get(-374582079);
		this.shippingEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.shippingEdit.Size = new Size(116, 20);
		this.shippingEdit.TabIndex = 8;
		this.shippingEdit.Spin += this.OnShippingSpin;
		this.shippingEdit.EditValueChanged += this.OnShippingChanged;
		this.shippingEdit.Enter += this.OnShippingEnter;
		this.grandTotalLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.grandTotalLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.grandTotalLabel.Location = new Point(223, 80);
		this.grandTotalLabel.Name = StringLookup.Get(-374573310);
		this.grandTotalLabel.Size = new Size(60, 13);
		this.grandTotalLabel.TabIndex = 10;
		this.grandTotalLabel.Text = StringLookup.Get(-374805941);
		this.rateEdit.Location = new Point(495, 32);
		this.rateEdit.Name = StringLookup.Get(-374602010);
		this.rateEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.rateEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.rateEdit.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
		this.rateEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.rateEdit.Properties.Mask.EditMask = StringLookup.Get(-374601990);
		this.rateEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.rateEdit.Properties.ValidateOnEnterKey = true;
		this.rateEdit.Size = new Size(96, 20);
		this.rateEdit.TabIndex = 6;
		this.rateEdit.EditValueChanged += this.OnRateChanged;
		this.rateEdit.Enter += this.OnRateEnter;
		this.itemPicture.Location = new Point(6, 6);
		this.itemPicture.Name = StringLookup.Get(-374511737);
		this.itemPicture.Properties.NullText = StringLookup.Get(-374511719);
		this.itemPicture.Properties.PictureAlignment = ContentAlignment.TopLeft;
		this.itemPicture.Properties.ReadOnly = true;
		this.itemPicture.Properties.SizeMode = PictureSizeMode.Stretch;
		this.itemPicture.Size = new Size(115, 104);
		this.itemPicture.TabIndex = 0;
		this.deleteRowButton.Location = new Point(5, 6);
		this.deleteRowButton.Name = StringLookup.Get(-374598716);
		this.deleteRowButton.Size = new Size(81, 23);
		this.deleteRowButton.TabIndex = 0;
		this.deleteRowButton.TabStop = false;
		this.deleteRowButton.Text = StringLookup.Get(-374598865);
		this.deleteRowButton.Click += this.OnDeleteRowClick;
		this.deleteRowButton.Enter += this.OnDeleteRowButtonEnter;
		this.shippingLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.shippingLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.shippingLabel.Location = new Point(221, 54);
		this.shippingLabel.Name = StringLookup.Get(-374584190);
		this.shippingLabel.Size = new Size(62, 13);
		this.shippingLabel.TabIndex = 6;
		this.shippingLabel.Text = StringLookup.Get(-374806104);
		this.taxLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.taxLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.taxLabel.Location = new Point(221, 32);
		this.taxLabel.Name = StringLookup.Get(-374584047);
		this.taxLabel.Size = new Size(62, 13);
		this.taxLabel.TabIndex = 2;
		this.taxLabel.Text = StringLookup.Get(-374578819);
		this.subtotalLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.subtotalLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.subtotalLabel.Location = new Point(221, 12);
		this.subtotalLabel.Name = StringLookup.Get(-374583815);
		this.subtotalLabel.Size = new Size(62, 13);
		this.subtotalLabel.TabIndex = 0;
		this.subtotalLabel.Text = StringLookup.Get(-374510047);
		this.accountButton.Image = ImageResources.GetImage095();
		this.accountButton.ImageLocation = ImageLocation.MiddleCenter;
		this.accountButton.Location = new Point(215, 53);
		this.accountButton.Name = StringLookup.Get(-374806091);
		this.accountButton.Size = new Size(28, 24);
		this.accountButton.TabIndex = 3;
		this.accountButton.TabStop = false;
		this.accountButton.Click += this.OnAccountButtonClick;
		this.taxAmountEdit.EditValue = new decimal(new int[4]);
		this.taxAmountEdit.Enabled = false;
		this.taxAmountEdit.Location = new Point(343, 29);
		this.taxAmountEdit.Name = StringLookup.Get(-374806039);
		this.taxAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.taxAmountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.taxAmountEdit.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
		this.taxAmountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.taxAmountEdit.Properties.Mask.EditMask = StringLookup.Get(-374582079);
		this.taxAmountEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.taxAmountEdit.Size = new Size(116, 20);
		this.taxAmountEdit.TabIndex = 4;
		this.subtotalEdit.EditValue = new decimal(new int[4]);
		this.subtotalEdit.Enabled = false;
		this.subtotalEdit.Location = new Point(343, 6);
		this.subtotalEdit.Name = StringLookup.Get(-374602182);
		this.subtotalEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.subtotalEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.subtotalEdit.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
		this.subtotalEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.subtotalEdit.Properties.Mask.EditMask = StringLookup.Get(-374582079);
		this.subtotalEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.subtotalEdit.Size = new Size(116, 20);
		this.subtotalEdit.TabIndex = 1;
		this.subtotalEdit.EditValueChanged += this.OnSubtotalChanged;
		this.branchEdit.Enabled = false;
		this.branchEdit.Location = new Point(70, 32);
		this.branchEdit.Name = StringLookup.Get(-374598852);
		this.branchEdit.Size = new Size(63, 20);
		this.branchEdit.TabIndex = 22;
		this.grandTotalEdit.EditValue = new decimal(new int[4]);
		this.grandTotalEdit.Enabled = false;
		this.grandTotalEdit.Location = new Point(343, 77);
		this.grandTotalEdit.Name = StringLookup.Get(-374806069);
		this.grandTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.grandTotalEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.grandTotalEdit.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
		this.grandTotalEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.grandTotalEdit.Properties.Mask.EditMask = StringLookup.Get(-374582079);
		this.grandTotalEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.grandTotalEdit.Size = new Size(116, 20);
		this.grandTotalEdit.TabIndex = 11;
		this.timeEdit.Enabled = false;
		this.timeEdit.Location = new Point(70, 9);
		this.timeEdit.Name = StringLookup.Get(-374598864);
		this.timeEdit.Size = new Size(63, 20);
		this.timeEdit.TabIndex = 21;
		this.currencyCombo.Location = new Point(495, 9);
		this.currencyCombo.Name = StringLookup.Get(-374573156);
		this.currencyCombo.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.currencyCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.currencyCombo.Properties.ValidateOnEnterKey = true;
		this.currencyCombo.Size = new Size(96, 20);
		this.currencyCombo.TabIndex = 5;
		this.currencyCombo.SelectedIndexChanged += this.OnCurrencyChanged;
		this.currencyCombo.Enter += this.OnCurrencyEnter;
		this.dateEdit.EditValue = null;
		this.dateEdit.Location = new Point(82, 32);
		this.dateEdit.Name = StringLookup.Get(-374599362);
		this.dateEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.dateEdit.Properties.ValidateOnEnterKey = true;
		this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton()
		});
		this.dateEdit.Size = new Size(129, 20);
		this.dateEdit.TabIndex = 1;
		this.dateEdit.EditValueChanged += this.OnDateChanged;
		this.dateEdit.Enter += this.OnDateEnter;
		this.numberEdit.Location = new Point(82, 9);
		this.numberEdit.Name = StringLookup.Get(-374599215);
		this.numberEdit.Properties.MaxLength = 46;
		this.numberEdit.Properties.ValidateOnEnterKey = true;
		this.numberEdit.Size = new Size(129, 20);
		this.numberEdit.TabIndex = 0;
		this.numberEdit.EditValueChanged += this.OnNumberChanged;
		this.numberEdit.Enter += this.OnNumberEnter;
		this.detailGrid.Dock = DockStyle.Fill;
		this.detailGrid.Location = new Point(0, 81);
		this.detailGrid.MainView = this.detailView;
		this.detailGrid.Name = StringLookup.Get(-374599410);
		this.detailGrid.RepositoryItems.AddRange(new RepositoryItem[]
		{
			this.quantityRepository,
			this.priceRepository,
			this.discountRepository,
			this.numberRepository,
			this.taxRepository,
			this.itemCodeRepository,
			this.unitRepository
		});
		this.detailGrid.Size = new Size(649, 196);
		this.detailGrid.TabIndex = 1;
		this.detailGrid.ViewCollection.AddRange(new BaseView[]
		{
			this.detailView
		});
		this.detailGrid.Enter += this.OnGridEnter;
		this.detailGrid.KeyDown += this.OnGridKeyDown;
		this.detailGrid.Leave += this.OnGridLeave;
		this.detailView.Columns.AddRange(new GridColumn[]
		{
			this.keyColumn,
			this.statusColumn,
			this.typeColumn,
			this.locationColumn,
			this.lineNoColumn,
			this.itemCodeColumn,
			this.itemNameColumn,
			this.groupColumn,
			this.noteColumn,
			this.quantityColumn,
			this.unitColumn,
			this.priceColumn,
			this.discountColumn,
			this.amountColumn,
			this.taxColumn,
			this.referenceColumn
		});
		this.detailView.GridControl = this.detailGrid;
		this.detailView.Name = StringLookup.Get(-374599423);
		this.detailView.OptionsNavigation.AutoMoveRowFocus = false;
		this.detailView.OptionsNavigation.UseTabKey = false;
		this.detailView.OptionsSelection.MultiSelect = true;
		this.detailView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
		this.detailView.OptionsView.ShowGroupPanel = false;
		this.detailView.CustomRowCellEdit += this.OnDetailCustomRowCellEdit;
		this.detailView.PopupMenuShowing += this.OnDetailPopupMenuShowing;
		this.detailView.SelectionChanged += this.OnDetailSelectionChanged;
		this.detailView.InitNewRow += this.OnDetailInitNewRow;
		this.detailView.FocusedRowChanged += this.OnDetailFocusedRowChanged;
		this.detailView.CellValueChanged += this.OnDetailCellValueChanged;
		this.detailView.CellValueChanging += this.OnDetailCellValueChanging;
		this.detailView.InvalidRowException += this.OnDetailInvalidRow;
		this.detailView.ValidateRow += this.OnDetailValidateRow;
		this.detailView.RowUpdated += this.OnDetailRowUpdated;
		this.detailView.KeyDown += this.OnDetailKeyDown;
		this.detailView.ValidatingEditor += this.OnDetailValidatingEditor;
		this.keyColumn.Caption = StringLookup.Get(-374599405);
		this.keyColumn.FieldName = StringLookup.Get(-374597164);
		this.keyColumn.Name = StringLookup.Get(-374599325);
		this.keyColumn.Width = 32;
		this.statusColumn.Caption = StringLookup.Get(-374599311);
		this.statusColumn.FieldName = StringLookup.Get(-374597339);
		this.statusColumn.Name = StringLookup.Get(-374599358);
		this.statusColumn.Width = 30;
		this.typeColumn.Caption = StringLookup.Get(-374521051);
		this.typeColumn.FieldName = StringLookup.Get(-374521051);
		this.typeColumn.Name = StringLookup.Get(-374806055);
		this.typeColumn.OptionsColumn.AllowEdit = false;
		this.typeColumn.OptionsColumn.AllowFocus = false;
		this.locationColumn.Caption = StringLookup.Get(-374572288);
		this.locationColumn.FieldName = StringLookup.Get(-374572288);
		this.locationColumn.Name = StringLookup.Get(-374806231);
		this.lineNoColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.lineNoColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.lineNoColumn.Caption = StringLookup.Get(-374599342);
		this.lineNoColumn.FieldName = StringLookup.Get(-374597320);
		this.lineNoColumn.Name = StringLookup.Get(-374599511);
		this.lineNoColumn.OptionsColumn.AllowEdit = false;
		this.lineNoColumn.OptionsColumn.AllowFocus = false;
		this.lineNoColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.lineNoColumn.OptionsColumn.ReadOnly = true;
		this.lineNoColumn.OptionsFilter.AllowAutoFilter = false;
		this.lineNoColumn.OptionsFilter.AllowFilter = false;
		this.lineNoColumn.Visible = true;
		this.lineNoColumn.VisibleIndex = 0;
		this.lineNoColumn.Width = 21;
		this.itemCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.itemCodeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.itemCodeColumn.Caption = StringLookup.Get(-374539331);
		this.itemCodeColumn.ColumnEdit = this.itemCodeRepository;
		this.itemCodeColumn.FieldName = StringLookup.Get(-374550112);
		this.itemCodeColumn.Name = StringLookup.Get(-374539379);
		this.itemCodeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.itemCodeColumn.OptionsFilter.AllowAutoFilter = false;
		this.itemCodeColumn.OptionsFilter.AllowFilter = false;
		this.itemCodeColumn.Visible = true;
		this.itemCodeColumn.VisibleIndex = 1;
		this.itemCodeColumn.Width = 55;
		this.itemCodeRepository.AutoHeight = false;
		this.itemCodeRepository.Name = StringLookup.Get(-374806213);
		this.itemNameColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.itemNameColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.itemNameColumn.Caption = StringLookup.Get(-374600856);
		this.itemNameColumn.FieldName = StringLookup.Get(-374602098);
		this.itemNameColumn.Name = StringLookup.Get(-374600841);
		this.itemNameColumn.OptionsColumn.AllowEdit = false;
		this.itemNameColumn.OptionsColumn.AllowFocus = false;
		this.itemNameColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.itemNameColumn.OptionsColumn.ReadOnly = true;
		this.itemNameColumn.OptionsFilter.AllowAutoFilter = false;
		this.itemNameColumn.OptionsFilter.AllowFilter = false;
		this.itemNameColumn.Visible = true;
		this.itemNameColumn.VisibleIndex = 2;
		this.itemNameColumn.Width = 152;
		this.groupColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.groupColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.groupColumn.Caption = StringLookup.Get(-374550037);
		this.groupColumn.FieldName = StringLookup.Get(-374550727);
		this.groupColumn.Name = StringLookup.Get(-374539292);
		this.groupColumn.OptionsColumn.AllowEdit = false;
		this.groupColumn.OptionsColumn.AllowFocus = false;
		this.groupColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.groupColumn.OptionsFilter.AllowAutoFilter = false;
		this.groupColumn.OptionsFilter.AllowFilter = false;
		this.groupColumn.Visible = true;
		this.groupColumn.VisibleIndex = 3;
		this.groupColumn.Width = 50;
		this.noteColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.noteColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.noteColumn.Caption = StringLookup.Get(-374498608);
		this.noteColumn.FieldName = StringLookup.Get(-374802452);
		this.noteColumn.Name = StringLookup.Get(-374498779);
		this.noteColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.noteColumn.OptionsFilter.AllowAutoFilter = false;
		this.noteColumn.OptionsFilter.AllowFilter = false;
		this.noteColumn.Visible = true;
		this.noteColumn.VisibleIndex = 4;
		this.noteColumn.Width = 50;
		this.quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.quantityColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.quantityColumn.Caption = StringLookup.Get(-374601142);
		this.quantityColumn.ColumnEdit = this.quantityRepository;
		this.quantityColumn.DisplayFormat.FormatString = StringLookup.Get(-374582079);
		this.quantityColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.quantityColumn.FieldName = StringLookup.Get(-374601142);
		this.quantityColumn.Name = StringLookup.Get(-374539278);
		this.quantityColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.quantityColumn.OptionsFilter.AllowAutoFilter = false;
		this.quantityColumn.OptionsFilter.AllowFilter = false;
		this.quantityColumn.Visible = true;
		this.quantityColumn.VisibleIndex = 5;
		this.quantityColumn.Width = 42;
		this.quantityRepository.AutoHeight = false;
		this.quantityRepository.Mask.EditMask = StringLookup.Get(-374582079);
		this.quantityRepository.Mask.MaskType = MaskType.Numeric;
		this.quantityRepository.Name = StringLookup.Get(-374806158);
		this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.unitColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.unitColumn.Caption = StringLookup.Get(-374550140);
		this.unitColumn.ColumnEdit = this.unitRepository;
		this.unitColumn.FieldName = StringLookup.Get(-374550140);
		this.unitColumn.Name = StringLookup.Get(-374539307);
		this.unitColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.unitColumn.OptionsFilter.AllowAutoFilter = false;
		this.unitColumn.OptionsFilter.AllowFilter = false;
		this.unitColumn.Visible = true;
		this.unitColumn.VisibleIndex = 6;
		this.unitColumn.Width = 36;
		this.unitRepository.AutoHeight = false;
		this.unitRepository.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.unitRepository.Name = StringLookup.Get(-374509731);
		this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.priceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.priceColumn.Caption = StringLookup.Get(-374550213);
		this.priceColumn.ColumnEdit = this.priceRepository;
		this.priceColumn.DisplayFormat.FormatString = StringLookup.Get(-374582079);
		this.priceColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.priceColumn.FieldName = StringLookup.Get(-374550213);
		this.priceColumn.Name = StringLookup.Get(-374539471);
		this.priceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.priceColumn.OptionsFilter.AllowAutoFilter = false;
		this.priceColumn.OptionsFilter.AllowFilter = false;
		this.priceColumn.Visible = true;
		this.priceColumn.VisibleIndex = 7;
		this.priceColumn.Width = 61;
		this.priceRepository.AutoHeight = false;
		this.priceRepository.Mask.EditMask = StringLookup.Get(-374582079);
		this.priceRepository.Mask.MaskType = MaskType.Numeric;
		this.priceRepository.Name = StringLookup.Get(-374806177);
		this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.discountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.discountColumn.Caption = StringLookup.Get(-374806358);
		this.discountColumn.ColumnEdit = this.discountRepository;
		this.discountColumn.DisplayFormat.FormatString = StringLookup.Get(-374582079);
		this.discountColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.discountColumn.FieldName = StringLookup.Get(-374521268);
		this.discountColumn.Name = StringLookup.Get(-374478673);
		this.discountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.discountColumn.OptionsFilter.AllowAutoFilter = false;
		this.discountColumn.OptionsFilter.AllowFilter = false;
		this.discountColumn.Visible = true;
		this.discountColumn.VisibleIndex = 8;
		this.discountColumn.Width = 29;
		this.discountRepository.AutoHeight = false;
		this.discountRepository.Mask.EditMask = StringLookup.Get(-374582079);
		this.discountRepository.Mask.MaskType = MaskType.Numeric;
		this.discountRepository.Name = StringLookup.Get(-374806340);
		this.amountColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.amountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.amountColumn.Caption = StringLookup.Get(-374600381);
		this.amountColumn.DisplayFormat.FormatString = StringLookup.Get(-374582079);
		this.amountColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.amountColumn.FieldName = StringLookup.Get(-374600381);
		this.amountColumn.Name = StringLookup.Get(-374398700);
		this.amountColumn.OptionsColumn.AllowEdit = false;
		this.amountColumn.OptionsColumn.AllowFocus = false;
		this.amountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.amountColumn.OptionsColumn.ReadOnly = true;
		this.amountColumn.OptionsFilter.AllowAutoFilter = false;
		this.amountColumn.OptionsFilter.AllowFilter = false;
		this.amountColumn.Visible = true;
		this.amountColumn.VisibleIndex = 9;
		this.amountColumn.Width = 99;
		this.taxColumn.Caption = StringLookup.Get(-374806391);
		this.taxColumn.ColumnEdit = this.taxRepository;
		this.taxColumn.DisplayFormat.FormatString = StringLookup.Get(-374510807);
		this.taxColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.taxColumn.FieldName = StringLookup.Get(-374436580);
		this.taxColumn.Name = StringLookup.Get(-374806369);
		this.taxColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.taxColumn.OptionsFilter.AllowAutoFilter = false;
		this.taxColumn.OptionsFilter.AllowFilter = false;
		this.taxColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
		this.taxColumn.Visible = true;
		this.taxColumn.VisibleIndex = 10;
		this.taxColumn.Width = 36;
		this.taxRepository.AutoHeight = false;
		this.taxRepository.Mask.EditMask = StringLookup.Get(-374582079);
		this.taxRepository.Mask.MaskType = MaskType.Numeric;
		this.taxRepository.Name = StringLookup.Get(-374806289);
		this.referenceColumn.Caption = StringLookup.Get(-374802553);
		this.referenceColumn.FieldName = StringLookup.Get(-374802553);
		this.referenceColumn.Name = StringLookup.Get(-374806276);
		this.numberRepository.Appearance.Options.UseTextOptions = true;
		this.numberRepository.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.numberRepository.AutoHeight = false;
		this.numberRepository.DisplayFormat.FormatString = StringLookup.Get(-374582079);
		this.numberRepository.DisplayFormat.FormatType = FormatType.Numeric;
		this.numberRepository.Mask.EditMask = StringLookup.Get(-374582079);
		this.numberRepository.Mask.MaskType = MaskType.Numeric;
		this.numberRepository.Name = StringLookup.Get(-374806169);
		this.buttonPanel.BorderStyle = BorderStyles.NoBorder;
		this.buttonPanel.Controls.Add(this.newButton);
		this.buttonPanel.Controls.Add(this.printButton);
		this.buttonPanel.Controls.Add(this.deleteButton);
		this.buttonPanel.Controls.Add(this.closePanel);
		this.buttonPanel.Controls.Add(this.saveButton);
		this.buttonPanel.Dock = DockStyle.Bottom;
		this.buttonPanel.Location = new Point(0, 106);
		this.buttonPanel.Name = StringLookup.Get(-374598907);
		this.buttonPanel.Size = new Size(775, 36);
		this.buttonPanel.TabIndex = 4;
		this.newButton.Image = ImageResources.GetImage004();
		this.newButton.Location = new Point(7, 6);
		this.newButton.Name = StringLookup.Get(-374598884);
		this.newButton.Size = new Size(84, 24);
		this.newButton.TabIndex = 0;
		this.newButton.Text = StringLookup.Get(-374598804);
		this.newButton.Click += this.OnNewClick;
		this.newButton.Enter += this.OnNewButtonEnter;
		this.printButton.Image = ImageResources.GetImage120();
		this.printButton.Location = new Point(277, 6);
		this.printButton.Name = StringLookup.Get(-374598785);
		this.printButton.Size = new Size(84, 24);
		this.printButton.TabIndex = 3;
		this.printButton.Text = StringLookup.Get(-374598800);
		this.printButton.Click += this.OnPrintClick;
		this.printButton.Enter += this.OnPrintButtonEnter;
		this.deleteButton.Image = ImageResources.GetImage008();
		this.deleteButton.Location = new Point(187, 6);
		this.deleteButton.Name = StringLookup.Get(-374583904);
		this.deleteButton.Size = new Size(84, 24);
		this.deleteButton.TabIndex = 2;
		this.deleteButton.Text = StringLookup.Get(-374583887);
		this.deleteButton.Click += this.OnDeleteClick;
		this.deleteButton.Enter += this.OnDeleteButtonEnter;
		this.closePanel.Controls.Add(this.closeButton);
		this.closePanel.Dock = DockStyle.Right;
		this.closePanel.Location = new Point(673, 0);
		this.closePanel.Name = StringLookup.Get(-374598844);
		this.closePanel.Size = new Size(102, 36);
		this.closePanel.TabIndex = 4;
		this.closeButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(-374574413));
		this.closeButton.Location = new Point(12, 6);
		this.closeButton.Name = StringLookup.Get(-374574434);
		this.closeButton.Size = new Size(84, 24);
		this.closeButton.TabIndex = 0;
		this.closeButton.Text = StringLookup.Get(-374582789);
		this.closeButton.Click += this.OnCloseClick;
		this.closeButton.Enter += this.OnCloseButtonEnter;
		this.saveButton.Image = ImageResources.GetImage137();
		this.saveButton.Location = new Point(97, 6);
		this.saveButton.Name = StringLookup.Get(-374573054);
		this.saveButton.Size = new Size(84, 24);
		this.saveButton.TabIndex = 1;
		this.saveButton.Text = StringLookup.Get(-374573038);
		this.saveButton.Click += this.OnSaveClick;
		this.saveButton.Enter += this.OnSaveButtonEnter;
		this.spareView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		this.spareView1.Name = StringLookup.Get(-374598821);
		this.spareView1.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.spareView1.OptionsView.ShowGroupPanel = false;
		this.spareView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		this.spareView2.Name = StringLookup.Get(-374599007);
		this.spareView2.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.spareView2.OptionsView.ShowGroupPanel = false;
		this.clockTimer.Enabled = true;
		this.clockTimer.Interval = 1000;
		this.clockTimer.Tick += this.OnClockTick;
		this.bottomPanel.Controls.Add(this.noteEdit);
		this.bottomPanel.Controls.Add(this.noteLabel);
		this.bottomPanel.Controls.Add(this.totalsPanel);
		this.bottomPanel.Controls.Add(this.buttonPanel);
		this.bottomPanel.Controls.Add(this.creditButton);
		this.bottomPanel.Controls.Add(this.deleteRowButton);
		this.bottomPanel.Dock = DockStyle.Bottom;
		this.bottomPanel.Location = new Point(0, 277);
		this.bottomPanel.Name = StringLookup.Get(-374598991);
		this.bottomPanel.Size = new Size(775, 142);
		this.bottomPanel.TabIndex = 2;
		this.noteEdit.Location = new Point(82, 36);
		this.noteEdit.Name = StringLookup.Get(-374599112);
		this.noteEdit.Size = new Size(189, 20);
		this.noteEdit.TabIndex = 2;
		this.noteEdit.EditValueChanged += this.OnNoteChanged;
		this.noteEdit.Enter += this.OnNoteEnter;
		this.noteLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.noteLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.noteLabel.Location = new Point(3, 39);
		this.noteLabel.Name = StringLookup.Get(-374599162);
		this.noteLabel.Size = new Size(75, 13);
		this.noteLabel.TabIndex = 60;
		this.noteLabel.Text = StringLookup.Get(-374599151);
		this.totalsPanel.Controls.Add(this.taxPercentEdit);
		this.totalsPanel.Controls.Add(this.shippingOptionButton);
		this.totalsPanel.Controls.Add(this.totalAccountButton);
		this.totalsPanel.Controls.Add(this.shippingAccountButton);
		this.totalsPanel.Controls.Add(this.taxAccountButton);
		this.totalsPanel.Controls.Add(this.grandTotalEdit);
		this.totalsPanel.Controls.Add(this.grandTotalLabel);
		this.totalsPanel.Controls.Add(this.subtotalEdit);
		this.totalsPanel.Controls.Add(this.taxAmountEdit);
		this.totalsPanel.Controls.Add(this.shippingEdit);
		this.totalsPanel.Controls.Add(this.subtotalLabel);
		this.totalsPanel.Controls.Add(this.taxLabel);
		this.totalsPanel.Controls.Add(this.shippingLabel);
		this.totalsPanel.Dock = DockStyle.Right;
		this.totalsPanel.Location = new Point(277, 0);
		this.totalsPanel.Name = StringLookup.Get(-374599032);
		this.totalsPanel.Size = new Size(498, 106);
		this.totalsPanel.TabIndex = 1;
		this.taxPercentEdit.EditValue = new decimal(new int[4]);
		this.taxPercentEdit.Location = new Point(287, 29);
		this.taxPercentEdit.Name = StringLookup.Get(-374806139);
		this.taxPercentEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.taxPercentEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.taxPercentEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.taxPercentEdit.Properties.Mask.EditMask = StringLookup.Get(-374582079);
		this.taxPercentEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.taxPercentEdit.Properties.ValidateOnEnterKey = true;
		this.taxPercentEdit.Size = new Size(50, 20);
		this.taxPercentEdit.TabIndex = 3;
		this.taxPercentEdit.EditValueChanged += this.OnTaxPercentChanged;
		this.shippingOptionButton.Image = ImageResources.GetImage022();
		this.shippingOptionButton.Location = new Point(287, 51);
		this.shippingOptionButton.Name = StringLookup.Get(-374806533);
		this.shippingOptionButton.Size = new Size(27, 23);
		this.shippingOptionButton.TabIndex = 7;
		this.shippingOptionButton.TabStop = false;
		this.shippingOptionButton.Click += this.OnShippingOptionClick;
		this.totalAccountButton.Image = ImageResources.GetImage108();
		this.totalAccountButton.Location = new Point(463, 76);
		this.totalAccountButton.Name = StringLookup.Get(-374806584);
		this.totalAccountButton.Size = new Size(27, 23);
		this.totalAccountButton.TabIndex = 12;
		this.totalAccountButton.TabStop = false;
		this.totalAccountButton.Click += this.OnTotalAccountClick;
		this.shippingAccountButton.Image = ImageResources.GetImage108();
		this.shippingAccountButton.Location = new Point(463, 51);
		this.shippingAccountButton.Name = StringLookup.Get(-374806751);
		this.shippingAccountButton.Size = new Size(27, 23);
		this.shippingAccountButton.TabIndex = 9;
		this.shippingAccountButton.TabStop = false;
		this.shippingAccountButton.Click += this.OnShippingAccountClick;
		this.taxAccountButton.Image = ImageResources.GetImage108();
		this.taxAccountButton.Location = new Point(463, 28);
		this.taxAccountButton.Name = StringLookup.Get(-374806770);
		this.taxAccountButton.Size = new Size(27, 23);
		this.taxAccountButton.TabIndex = 5;
		this.taxAccountButton.TabStop = false;
		this.taxAccountButton.Click += this.OnTaxAccountClick;
		this.headerPanel.Controls.Add(this.accountLookup);
		this.headerPanel.Controls.Add(this.warehouseLabel);
		this.headerPanel.Controls.Add(this.warehouseCombo);
		this.headerPanel.Controls.Add(this.rateLabel);
		this.headerPanel.Controls.Add(this.currencyLabel);
		this.headerPanel.Controls.Add(this.accountLabel);
		this.headerPanel.Controls.Add(this.dateLabel);
		this.headerPanel.Controls.Add(this.numberLabel);
		this.headerPanel.Controls.Add(this.infoPanel);
		this.headerPanel.Controls.Add(this.numberEdit);
		this.headerPanel.Controls.Add(this.dateEdit);
		this.headerPanel.Controls.Add(this.currencyCombo);
		this.headerPanel.Controls.Add(this.rateEdit);
		this.headerPanel.Controls.Add(this.accountButton);
		this.headerPanel.Dock = DockStyle.Top;
		this.headerPanel.Location = new Point(0, 0);
		this.headerPanel.Name = StringLookup.Get(-374574119);
		this.headerPanel.Size = new Size(775, 81);
		this.headerPanel.TabIndex = 0;
		this.accountLookup.Location = new Point(82, 55);
		this.accountLookup.Name = StringLookup.Get(-374460914);
		this.accountLookup.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.accountLookup.Properties.NullText = string.Empty;
		this.accountLookup.Size = new Size(129, 20);
		this.accountLookup.TabIndex = 2;
		this.accountLookup.EditValueChanged += this.OnAccountChanged;
		this.warehouseLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.warehouseLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.warehouseLabel.Location = new Point(248, 12);
		this.warehouseLabel.Name = StringLookup.Get(-374573091);
		this.warehouseLabel.Size = new Size(63, 13);
		this.warehouseLabel.TabIndex = 69;
		this.warehouseLabel.Text = StringLookup.Get(-374826104);
		this.warehouseCombo.Location = new Point(315, 9);
		this.warehouseCombo.Name = StringLookup.Get(-374596331);
		this.warehouseCombo.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.warehouseCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.warehouseCombo.Properties.ValidateOnEnterKey = true;
		this.warehouseCombo.Size = new Size(96, 20);
		this.warehouseCombo.TabIndex = 4;
		this.warehouseCombo.SelectedIndexChanged += this.OnWarehouseChanged;
		this.rateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.rateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.rateLabel.Location = new Point(428, 35);
		this.rateLabel.Name = StringLookup.Get(-374602459);
		this.rateLabel.Size = new Size(63, 13);
		this.rateLabel.TabIndex = 60;
		this.rateLabel.Text = StringLookup.Get(-374602438);
		this.currencyLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.currencyLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.currencyLabel.Location = new Point(428, 12);
		this.currencyLabel.Name = StringLookup.Get(-374573127);
		this.currencyLabel.Size = new Size(63, 13);
		this.currencyLabel.TabIndex = 59;
		this.currencyLabel.Text = StringLookup.Get(-374573170);
		this.accountLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.accountLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.accountLabel.Location = new Point(4, 58);
		this.accountLabel.Name = StringLookup.Get(-374548748);
		this.accountLabel.Size = new Size(76, 13);
		this.accountLabel.TabIndex = 57;
		this.accountLabel.Text = StringLookup.Get(-374431704);
		this.dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.dateLabel.Location = new Point(4, 35);
		this.dateLabel.Name = StringLookup.Get(-374599042);
		this.dateLabel.Size = new Size(76, 13);
		this.dateLabel.TabIndex = 56;
		this.dateLabel.Text = StringLookup.Get(-374599094);
		this.numberLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.numberLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.numberLabel.Location = new Point(4, 12);
		this.numberLabel.Name = StringLookup.Get(-374572992);
		this.numberLabel.Size = new Size(76, 13);
		this.numberLabel.TabIndex = 55;
		this.numberLabel.Text = StringLookup.Get(-374599078);
		this.infoPanel.Controls.Add(this.userLabel);
		this.infoPanel.Controls.Add(this.branchLabel);
		this.infoPanel.Controls.Add(this.timeLabel);
		this.infoPanel.Controls.Add(this.timeEdit);
		this.infoPanel.Controls.Add(this.branchEdit);
		this.infoPanel.Controls.Add(this.userEdit);
		this.infoPanel.Dock = DockStyle.Right;
		this.infoPanel.Location = new Point(634, 0);
		this.infoPanel.Name = StringLookup.Get(-374574404);
		this.infoPanel.Size = new Size(141, 81);
		this.infoPanel.TabIndex = 8;
		this.userLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.userLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.userLabel.Location = new Point(13, 58);
		this.userLabel.Name = StringLookup.Get(-374599259);
		this.userLabel.Size = new Size(51, 13);
		this.userLabel.TabIndex = 65;
		this.userLabel.Text = StringLookup.Get(-374599248);
		this.branchLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.branchLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.branchLabel.Location = new Point(9, 35);
		this.branchLabel.Name = StringLookup.Get(-374599276);
		this.branchLabel.Size = new Size(55, 13);
		this.branchLabel.TabIndex = 61;
		this.branchLabel.Text = StringLookup.Get(-374599169);
		this.timeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.timeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.timeLabel.Location = new Point(9, 12);
		this.timeLabel.Name = StringLookup.Get(-374599182);
		this.timeLabel.Size = new Size(55, 13);
		this.timeLabel.TabIndex = 60;
		this.timeLabel.Text = StringLookup.Get(-374599203);
		this.picturePanel.Controls.Add(this.pictureCaption);
		this.picturePanel.Controls.Add(this.itemPicture);
		this.picturePanel.Dock = DockStyle.Right;
		this.picturePanel.Location = new Point(649, 81);
		this.picturePanel.Name = StringLookup.Get(-374512147);
		this.picturePanel.Size = new Size(126, 196);
		this.picturePanel.TabIndex = 9;
		this.pictureCaption.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.pictureCaption.Location = new Point(10, 116);
		this.pictureCaption.Name = StringLookup.Get(-374806796);
		this.pictureCaption.Size = new Size(4, 13);
		this.pictureCaption.TabIndex = 37;
		this.pictureCaption.Text = StringLookup.Get(-374586280);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(775, 419);
		base.Controls.Add(this.detailGrid);
		base.Controls.Add(this.picturePanel);
		base.Controls.Add(this.headerPanel);
		base.Controls.Add(this.bottomPanel);
		base.KeyPreview = true;
		base.Name = StringLookup.Get(-374792653);
		this.Text = StringLookup.Get(-374792704);
		this.FormClosing += this.OnFormClosing;
		base.Load += this.OnFormLoad;
		base.KeyDown += this.OnFormKeyDown;
		base.Resize += this.OnFormResize;
		((ISupportInitialize)this.userEdit.Properties).EndInit();
		((ISupportInitialize)this.shippingEdit.Properties).EndInit();
		((ISupportInitialize)this.rateEdit.Properties).EndInit();
		((ISupportInitialize)this.itemPicture.Properties).EndInit();
		((ISupportInitialize)this.taxAmountEdit.Properties).EndInit();
		((ISupportInitialize)this.subtotalEdit.Properties).EndInit();
		((ISupportInitialize)this.branchEdit.Properties).EndInit();
		((ISupportInitialize)this.grandTotalEdit.Properties).EndInit();
		((ISupportInitialize)this.timeEdit.Properties).EndInit();
		((ISupportInitialize)this.currencyCombo.Properties).EndInit();
		((ISupportInitialize)this.dateEdit.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)this.dateEdit.Properties).EndInit();
		((ISupportInitialize)this.numberEdit.Properties).EndInit();
		((ISupportInitialize)this.detailGrid).EndInit();
		((ISupportInitialize)this.detailView).EndInit();
		((ISupportInitialize)this.itemCodeRepository).EndInit();
		((ISupportInitialize)this.quantityRepository).EndInit();
		((ISupportInitialize)this.unitRepository).EndInit();
		((ISupportInitialize)this.priceRepository).EndInit();
		((ISupportInitialize)this.discountRepository).EndInit();
		((ISupportInitialize)this.taxRepository).EndInit();
		((ISupportInitialize)this.numberRepository).EndInit();
		((ISupportInitialize)this.buttonPanel).EndInit();
		this.buttonPanel.ResumeLayout(false);
		this.closePanel.ResumeLayout(false);
		((ISupportInitialize)this.spareView1).EndInit();
		((ISupportInitialize)this.spareView2).EndInit();
		this.bottomPanel.ResumeLayout(false);
		((ISupportInitialize)this.noteEdit.Properties).EndInit();
		this.totalsPanel.ResumeLayout(false);
		((ISupportInitialize)this.taxPercentEdit.Properties).EndInit();
		this.headerPanel.ResumeLayout(false);
		((ISupportInitialize)this.accountLookup.Properties).EndInit();
		((ISupportInitialize)this.warehouseCombo.Properties).EndInit();
		this.infoPanel.ResumeLayout(false);
		this.picturePanel.ResumeLayout(false);
		this.picturePanel.PerformLayout();
		base.ResumeLayout(false);
	}

	/// <summary>
	/// Runs parameterised queries as SetQuery, then AddParameter, then Fill into a ref table. Every
	/// caller treats a positive Fill result as failure.
	/// </summary>
	private DataAccess dataAccess;

	private AllocationEngine allocationEngine;

	private ConfigReader configReader;

	/// <summary>
	/// Issues, changes and releases document numbers for transactionType.
	/// </summary>
	private ReferenceUpdater2 referenceUpdater;

	/// <summary>
	/// Queues stock, serial and criteria commands into a RecordWriter batch, and fetches converted
	/// prices, scale factors and item details.
	/// </summary>
	private RecordGateway recordGateway;

	/// <summary>
	/// Queues balance adjustments under balanceType when payments are added, changed, removed or
	/// reversed.
	/// </summary>
	private BalanceCalculator balanceCalculator;

	/// <summary>
	/// Carries the item found by OnDetailValidatingEditor to OnDetailCellValueChanged, which runs
	/// after it for the same edit.
	/// </summary>
	private DocumentContext documentContext = new DocumentContext();

	/// <summary>
	/// Target tables for header and line commands; the save, delete and reversal paths all use
	/// these two fields.
	/// </summary>
	private string headerTableName = StringLookup.Get(-374449123);

	private string detailTableName = StringLookup.Get(-374449140);

	/// <summary>
	/// Passed to the number, stock, serial, credit and print helpers so they act on this document
	/// type.
	/// </summary>
	private string transactionType = StringLookup.Get(-374456982);

	private string balanceType = StringLookup.Get(-374457069);

	/// <summary>
	/// Line rows bound to detailGrid. Each carries one of three statuses: the loaded one from
	/// LoadDetails, the insert one for new lines, or the changed one set by edits and repricing.
	/// SaveDocument branches on that status.
	/// </summary>
	private DataTable detailTable;

	/// <summary>
	/// Serial rows for all lines, linked by the line key and handed to CreditDialog, which receives
	/// this same table.
	/// </summary>
	private DataTable serialTable;

	/// <summary>
	/// Payment rows compared with the stored payments on save.
	/// </summary>
	private DataTable paymentTable;

	/// <summary>
	/// Highest sequence used in line keys; LoadDetails raises it, and each new line increments it.
	/// </summary>
	private int lastLineNumber;

	/// <summary>
	/// True from a new-item row's init until its validation.
	/// </summary>
	private bool newRowPending;

	/// <summary>
	/// Set by QueueSerialChanges or QueuePaymentChanges when their query fails. SaveDocument clears
	/// it first and checks it before executing.
	/// </summary>
	private bool queueFailed;

	/// <summary>
	/// Sum of stored payments. A positive value locks the account and currency editors after
	/// loading.
	/// </summary>
	private double paidAmount;

	/// <summary>
	/// Filled by RecalculateTotals and written with the header.
	/// </summary>
	private double totalQuantity;

	private double totalCost;

	/// <summary>
	/// When true, shipping is added to the grand total. It comes from AppSettings on reset, from
	/// the stored header on load and from FilterDialog.
	/// </summary>
	private bool addShippingToTotal;

	private PermissionChecker permissionChecker;

	/// <summary>
	/// Chooses the save path and the button state. After construction, only MarkChanged,
	/// SaveDocument, LoadDocument, DeleteDocument and OnNewClick change it.
	/// </summary>
	private ValueConverter.EditMode editMode;

	/// <summary>
	/// Set after a cell edit. The next selection change or grid leave recalculates once and clears
	/// it.
	/// </summary>
	private bool totalsDirty;

	/// <summary>
	/// Number the document was loaded or issued with. The edit save finds stored rows by it, and it
	/// differs from numberEdit when the user retyped the number.
	/// </summary>
	private string currentNumber = string.Empty;

	/// <summary>
	/// Warehouse the stored lines were posted to; it is set on reset, on load and after a
	/// successful save.
	/// </summary>
	private string previousWarehouse = string.Empty;

	/// <summary>
	/// Stored account captured on load.
	/// </summary>
	private string previousAccount = string.Empty;

	private string extraAccountCode = string.Empty;

	/// <summary>
	/// Tax, shipping, total and include codes start from configuration on reset and are replaced by
	/// stored values on load or by the account dialogs; all four are written with the header.
	/// </summary>
	private string taxAccountCode = string.Empty;

	private string shippingAccountCode = string.Empty;

	/// <summary>
	/// Filled by ReadCurrency when the currency changes.
	/// </summary>
	private string rateAccountCode = string.Empty;

	private string totalAccountCode = string.Empty;

	private string includeAccountCode = string.Empty;

	private IContainer components;

	private PanelControl buttonPanel;

	private Panel closePanel;

	private SimpleButton deleteButton;

	private SimpleButton closeButton;

	private SimpleButton saveButton;

	private GridControl detailGrid;

	private GridView detailView;

	private GridView spareView1;

	private GridView spareView2;

	private DateEdit dateEdit;

	private TextEdit numberEdit;

	private ComboBoxEdit currencyCombo;

	private TextEdit timeEdit;

	private TextEdit branchEdit;

	private TextEdit grandTotalEdit;

	private TextEdit taxAmountEdit;

	private TextEdit subtotalEdit;

	private LabelControl shippingLabel;

	private LabelControl taxLabel;

	private LabelControl subtotalLabel;

	private GridColumn lineNoColumn;

	private GridColumn itemCodeColumn;

	private GridColumn itemNameColumn;

	private GridColumn quantityColumn;

	private GridColumn unitColumn;

	private GridColumn priceColumn;

	private GridColumn discountColumn;

	private GridColumn amountColumn;

	private SimpleButton accountButton;

	private SimpleButton printButton;

	private SimpleButton newButton;

	private SimpleButton deleteRowButton;

	private GridColumn keyColumn;

	private GridColumn statusColumn;

	private System.Windows.Forms.Timer clockTimer;

	private PictureEdit itemPicture;

	private TextEdit rateEdit;

	private RepositoryItemTextEdit quantityRepository;

	private RepositoryItemTextEdit priceRepository;

	private RepositoryItemTextEdit discountRepository;

	private LabelControl grandTotalLabel;

	private TextEdit shippingEdit;

	private RepositoryItemTextEdit numberRepository;

	private TextEdit userEdit;

	private SimpleButton creditButton;

	private GridColumn typeColumn;

	private GridColumn referenceColumn;

	private Panel bottomPanel;

	private Panel totalsPanel;

	private Panel headerPanel;

	private Panel picturePanel;

	private LabelControl pictureCaption;

	private Panel infoPanel;

	private LabelControl numberLabel;

	private LabelControl accountLabel;

	private LabelControl dateLabel;

	private LabelControl rateLabel;

	private LabelControl currencyLabel;

	private LabelControl branchLabel;

	private LabelControl timeLabel;

	private LabelControl noteLabel;

	private GridColumn taxColumn;

	private TextEdit noteEdit;

	private SimpleButton shippingAccountButton;

	private SimpleButton taxAccountButton;

	private SimpleButton totalAccountButton;

	private RepositoryItemTextEdit taxRepository;

	private LabelControl warehouseLabel;

	private ComboBoxEdit warehouseCombo;

	private RepositoryItemTextEdit itemCodeRepository;

	private RepositoryItemComboBox unitRepository;

	private SimpleButton shippingOptionButton;

	private GridColumn locationColumn;

	private LabelControl userLabel;

	private LookUpEdit accountLookup;

	private TextEdit taxPercentEdit;

	private GridColumn groupColumn;

	private GridColumn noteColumn;
}
