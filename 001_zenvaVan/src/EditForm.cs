/*
 * A DevExpress form that enters or edits one record: a header (code, active flag, quantity, a
 * period choice with dates, times and seven day flags) and a grid of items chosen in a
 * RecordPicker dialog. The parameterless constructor opens it in Add mode and the string
 * constructor opens it in Edit mode for that code. On Load, ResetForm builds a fresh item table
 * and default values, and in Edit mode LoadRecord then fills the header and items from two
 * queries. Items added through the picker carry one status marker and loaded items carry another,
 * and SaveRecord writes only the first kind. Saves and deletes are sent as RecordWriter batches;
 * after a successful save the form refreshes open list forms, reloads itself and stays in Edit
 * mode keyed by recordCode.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls; using DevExpress.XtraEditors.Repository; using DevExpress.XtraGrid.Columns;
using System; using System.Data; using System.Windows.Forms;

public sealed class EditForm : XtraForm {
    private DataAccess dataAccess; private AllocationEngine allocationEngine;
    /// <summary>
    /// Picks the branch SaveRecord takes: Add sends header and items as inserts, Edit sends a
    /// header update matched on recordCode. A successful save always leaves it at Edit.
    /// </summary>
    private ExcelExporter excelExporter; private ValueConverter.EditMode editMode;
    /// <summary>
    /// Bound to itemGrid and replaced by a new table on every ResetForm, so anything bound to the
    /// old table must be rebound after a reset. Its status column tells picker-added rows apart
    /// from rows that LoadRecord read back.
    /// </summary>
    private DataTable itemTable; private DataTable summaryTable;
    private System.ComponentModel.IContainer components;
    private SimpleButton closeButton, saveButton; private LabelControl groupLabel; private ComboBoxEdit groupCombo;
    private LabelControl categoryLabel; private ComboBoxEdit categoryCombo; private DateEdit endDateEdit, startDateEdit;
    private LabelControl dateLabel, dateToLabel; private TimeEdit startTimeEdit; private LabelControl timeToLabel;
    private TimeEdit endTimeEdit; private LabelControl timeLabel; private RadioGroup periodRadio;
    private LabelControl periodLabel; private CheckEdit day1Check; private LabelControl daysLabel;
    private CheckEdit day2Check, day3Check, day4Check, day5Check, day6Check, day7Check; private LabelControl sourceLabel;
    private RadioGroup sourceRadio; private SimpleButton addItemsButton; private DevExpress.XtraGrid.GridControl itemGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView itemView; private GridColumn codeColumn;
    private RepositoryItemComboBox comboRepository;
    private RepositoryItemTextEdit numberRepository1, numberRepository2, numberRepository3, numberRepository4, numberRepository5;
    private Panel headerPanel, footerPanel;
    private GridColumn itemCodeColumn, itemNameColumn, itemVariantColumn, value1Column, value2Column, value3Column, value4Column;
    private SimpleButton deleteButton; private LabelControl codeLabel; private TextEdit codeEdit;
    private LabelControl hintLabel; private CheckEdit activeCheck; private GridColumn statusColumn;
    private LabelControl quantityLabel; private SpinEdit quantitySpin;
    /// <summary>
    /// The stored code that updates and deletes match on. It is empty in Add mode until the first
    /// successful save. While the user edits codeEdit it keeps the old value until a save succeeds
    /// and copies the trimmed editor text.
    /// </summary>
    private string recordCode = string.Empty;

    /// <summary>
    /// Add mode: recordCode stays empty, so Load only resets the form and reads nothing.
    /// </summary>
    public EditForm() {
        InitializeComponent();
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString); editMode = ValueConverter.EditMode.Add;
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString); excelExporter = new ExcelExporter(); recordCode = string.Empty;
    }
    /// <summary>
    /// Edit mode for the given code; EditForm_Load reads that record after the reset.
    /// </summary>
    public EditForm(string code) {
        InitializeComponent();
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString); editMode = ValueConverter.EditMode.Edit;
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString); excelExporter = new ExcelExporter(); recordCode = code;
    }
    /// <summary>
    /// The reset always runs first, so a failed or empty LoadRecord still leaves the form with
    /// defaults and a bound, empty item table.
    /// </summary>
    private void EditForm_Load(object sender, EventArgs e) { ResetForm(); if (editMode == ValueConverter.EditMode.Edit) { LoadRecord(); } }
    private void closeButton_Click(object sender, EventArgs e) { base.Close(); }
    private void saveButton_Click(object sender, EventArgs e) { SaveRecord(); }
    private void periodRadio_SelectedIndexChanged(object sender, EventArgs e) { ApplyPeriodState(); }

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
    /// control does. Enter sends a looked-up key string through SendKeys. Ctrl+End and F12 close
    /// the form, and F11 saves, by calling the click handlers directly with null arguments.
    /// </summary>
    private void EditForm_KeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Return) SendKeys.Send(StringLookup.alk(-374573042));
        if (e.KeyCode == Keys.End && e.Control) { closeButton_Click(null, null); } else if (e.KeyCode == Keys.F11) { saveButton_Click(null, null); } else if (e.KeyCode == Keys.F12) { closeButton_Click(null, null); }
    }

    /// <summary>
    /// Setting Allow to false stops the grid's context menu from opening for every right-click on
    /// the item view.
    /// </summary>
    private void itemView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { e.Allow = false; }

    /// <summary>
    /// Builds a new itemTable and binds it to the grid. The column keys here are the FieldName
    /// values of the grid columns, so renaming one here without the matching column leaves that
    /// grid column empty.
    /// </summary>
    private void CreateItemTables() {
        itemTable = new DataTable();
        itemTable.Columns.Add(StringLookup.alk(-374535641));
        itemTable.Columns.Add(StringLookup.alk(-374550112));
        itemTable.Columns.Add(StringLookup.alk(-374602098));
        itemTable.Columns.Add(StringLookup.alk(-374550140));
        itemTable.Columns.Add(StringLookup.alk(-374535895));
        // The four value columns are typed decimal, so they sort and format as numbers; the other
        // columns hold strings.
        itemTable.Columns.Add(StringLookup.alk(-374521426), typeof(decimal));
        itemTable.Columns.Add(StringLookup.alk(-374521437), typeof(decimal));
        itemTable.Columns.Add(StringLookup.alk(-374521416), typeof(decimal));
        itemTable.Columns.Add(StringLookup.alk(-374521459), typeof(decimal));
        // The status column has no type and holds the marker that SaveRecord compares to decide
        // whether a row is new.
        itemTable.Columns.Add(StringLookup.alk(-374597339));
        summaryTable = new DataTable();
        summaryTable.Columns.Add(StringLookup.alk(-374550112));
        summaryTable.Columns.Add(StringLookup.alk(-374550140));
        summaryTable.Columns.Add(StringLookup.alk(-374535876), typeof(int));
        itemGrid.DataSource = itemTable;
    }

    /// <summary>
    /// Returns the editors to defaults for a new record and rebuilds the item table. LoadRecord
    /// calls it too, so a reload starts from an empty grid rather than appending to the rows
    /// already shown.
    /// </summary>
    private void ResetForm() {
        CreateItemTables();
        codeEdit.EditValue = string.Empty;
        activeCheck.Checked = true;
        // One second before tomorrow: when today begins at 00:00:00, the end date becomes 23:59:59
        // of the same day.
        DateTime endOfToday = DateTime.Today.AddDays(1.0).AddSeconds(-1.0);
        startDateEdit.DateTime = DateTime.Today;
        endDateEdit.DateTime = endOfToday;
        startTimeEdit.EditValue = DateTime.Today;
        endTimeEdit.EditValue = DateTime.Today;
        // The category and group combos are each passed to the allocation engine and then cleared,
        // so no entry is preselected.
        allocationEngine.mtc(categoryCombo); categoryCombo.EditValue = string.Empty;
        allocationEngine.mtb(groupCombo); groupCombo.EditValue = string.Empty;
        ValueConverter.tcb(value1Column);
        ValueConverter.tcb(value2Column);
        ValueConverter.tcb(value3Column);
        ValueConverter.tcb(value4Column);
        // Row multi-select lets deleteButton_Click act on several rows at once through
        // GetSelectedRows.
        itemView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
        itemView.OptionsSelection.MultiSelect = true;
        // Runs last so the enabled state and date masks match the period value the editors now
        // hold.
        ApplyPeriodState();
    }

    /// <summary>
    /// Reads the header and then the items for recordCode, each query on a new DataAccess. A
    /// positive result from the first query returns before the reset, so the form keeps whatever it
    /// showed. A positive result from the second query returns after the header is filled and
    /// leaves the grid empty.
    /// </summary>
    private void LoadRecord() {
        DataRow itemRow;
        DataTable table = new DataTable(StringLookup.alk(-374518350));
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        dataAccess.uf(StringLookup.alk(-374535887));
        dataAccess.uf(StringLookup.alk(-374535868), recordCode);
        table = null;
        int result = dataAccess.uf(StringLookup.alk(-374535848), ref table);
        // Stops here without clearing the form; on Load the earlier ResetForm has already set
        // defaults.
        if (result > 0) return;
        // Clears the grid before filling it. Without this step, a reload after a save would show
        // each item twice.
        ResetForm();
        if (table == null) return;
        // Every row overwrites the same editors, so when several rows come back the last row's
        // values remain.
        foreach (DataRow row in table.Rows) {
            periodRadio.EditValue = ValueConverter.wmh(row[StringLookup.alk(-374535302)]);
            codeEdit.EditValue = ValueConverter.wmh(row[StringLookup.alk(-374535641)]);
            startDateEdit.DateTime = ValueConverter.wmg(row[StringLookup.alk(-374536032)]);
            endDateEdit.DateTime = ValueConverter.wmg(row[StringLookup.alk(-374536014)]);
            startTimeEdit.EditValue = ValueConverter.wmg(row[StringLookup.alk(-374536062)]);
            endTimeEdit.EditValue = ValueConverter.wmg(row[StringLookup.alk(-374536044)]);
            quantitySpin.Value = (decimal) ValueConverter.wmj(row[StringLookup.alk(-374535782)]);
            day1Check.Checked = ValueConverter.wmm(row[StringLookup.alk(-374535964)]);
            day2Check.Checked = ValueConverter.wmm(row[StringLookup.alk(-374535941)]);
            day3Check.Checked = ValueConverter.wmm(row[StringLookup.alk(-374535950)]);
            day4Check.Checked = ValueConverter.wmm(row[StringLookup.alk(-374535991)]);
            day5Check.Checked = ValueConverter.wmm(row[StringLookup.alk(-374536000)]);
            day6Check.Checked = ValueConverter.wmm(row[StringLookup.alk(-374535977)]);
            day7Check.Checked = ValueConverter.wmm(row[StringLookup.alk(-374536146)]);
            activeCheck.Checked = ValueConverter.wmm(row[StringLookup.alk(-374535753)]);
        }
        // Second query: the item rows, with the same code parameter as the header query.
        string itemQuery = StringLookup.alk(-374536155);
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        dataAccess.uf(itemQuery);
        dataAccess.uf(StringLookup.alk(-374535868), recordCode);
        table = null;
        result = dataAccess.uf(StringLookup.alk(-374535848), ref table);
        if (result > 0) return;
        // Each stored column key is mapped to its grid column key. SaveRecord inserts with the
        // same pairs in the other direction.
        foreach (DataRow source in table.Rows) {
            itemRow = itemTable.NewRow();
            itemRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(source[StringLookup.alk(-374550543)]);
            itemRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(source[StringLookup.alk(-374550571)]);
            itemRow[StringLookup.alk(-374550140)] = ValueConverter.wmh(source[StringLookup.alk(-374550746)]);
            itemRow[StringLookup.alk(-374535895)] = ValueConverter.wmh(source[StringLookup.alk(-374536300)]);
            itemRow[StringLookup.alk(-374521426)] = ValueConverter.wmi(source[StringLookup.alk(-374536221)]);
            itemRow[StringLookup.alk(-374521437)] = ValueConverter.wmi(source[StringLookup.alk(-374536203)]);
            itemRow[StringLookup.alk(-374521416)] = ValueConverter.wmi(source[StringLookup.alk(-374536249)]);
            itemRow[StringLookup.alk(-374521459)] = ValueConverter.wmi(source[StringLookup.alk(-374536231)]);
            itemRow[StringLookup.alk(-374535641)] = ValueConverter.wmh(source[StringLookup.alk(-374535641)]);
            // Loaded rows get a status marker other than the new-row marker, so SaveRecord does
            // not insert them again.
            itemRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
            itemTable.Rows.Add(itemRow);
        }
    }

    /// <summary>
    /// Checks the input, then builds one RecordWriter batch and runs it with a single dly(out
    /// errorText) call. Each entry opens with dly(BatchKind, key), takes dlz(key, value) pairs and
    /// closes with a bare dlz(). A result of 0 is the success path; any other result shows
    /// errorText and leaves the mode and recordCode unchanged.
    /// </summary>
    private void SaveRecord() {
        RecordWriter updateWriter, insertWriter;
        string message;
        int result = -1;
        message = string.Empty;
        string errorText = string.Empty;
        // Writes the trimmed code back to the editor, so the header, the items and the later
        // recordCode all use the same trimmed text.
        codeEdit.EditValue = codeEdit.EditValue.ToString().Trim();
        if (codeEdit.Text.Trim().Equals(string.Empty)) {
            message = StringLookup.alk(-374536405);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            codeEdit.Focus(); return;
        }
        // A record with no item rows is refused before any batch is built.
        if (itemTable.Rows.Count <= 0) {
            message = StringLookup.alk(-374536438);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            addItemsButton.Focus(); return;
        }
        // Add mode inserts the header and then only the rows marked new by addItemsButton_Click.
        if (editMode == ValueConverter.EditMode.Add) {
            insertWriter = new RecordWriter();
            insertWriter.dly(RecordWriter.BatchKind.Insert, StringLookup.alk(-374535570));
            insertWriter.dlz(StringLookup.alk(-374535641), codeEdit.EditValue);
            insertWriter.dlz(StringLookup.alk(-374536032), startDateEdit.DateTime);
            insertWriter.dlz(StringLookup.alk(-374536014), endDateEdit.DateTime);
            insertWriter.dlz(StringLookup.alk(-374535302), periodRadio.EditValue);
            insertWriter.dlz(StringLookup.alk(-374536062), startTimeEdit.EditValue);
            insertWriter.dlz(StringLookup.alk(-374536044), endTimeEdit.EditValue);
            insertWriter.dlz(StringLookup.alk(-374535964), day1Check.Checked);
            insertWriter.dlz(StringLookup.alk(-374535941), day2Check.Checked);
            insertWriter.dlz(StringLookup.alk(-374535950), day3Check.Checked);
            insertWriter.dlz(StringLookup.alk(-374535991), day4Check.Checked);
            insertWriter.dlz(StringLookup.alk(-374536000), day5Check.Checked);
            insertWriter.dlz(StringLookup.alk(-374535977), day6Check.Checked);
            insertWriter.dlz(StringLookup.alk(-374536146), day7Check.Checked);
            insertWriter.dlz(StringLookup.alk(-374535753), activeCheck.Checked);
            insertWriter.dlz(StringLookup.alk(-374535782), quantitySpin.Value);
            // Ends the header entry before any item entries are added.
            insertWriter.dlz();
            foreach (DataRow row in itemTable.Rows) {
                string status = ValueConverter.wmh(row[StringLookup.alk(-374597339)]);
                // Only rows whose status equals the marker set in addItemsButton_Click are
                // inserted; rows read by LoadRecord are skipped.
                if (status.Equals(StringLookup.alk(-374597890))) {
                    insertWriter.dly(RecordWriter.BatchKind.Insert, StringLookup.alk(-374536380));
                    insertWriter.dlz(StringLookup.alk(-374535641), codeEdit.EditValue);
                    insertWriter.dlz(StringLookup.alk(-374550543), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
                    insertWriter.dlz(StringLookup.alk(-374550746), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
                    insertWriter.dlz(StringLookup.alk(-374536300), ValueConverter.wmh(row[StringLookup.alk(-374535895)]));
                    insertWriter.dlz(StringLookup.alk(-374536221), ValueConverter.wmi(row[StringLookup.alk(-374521426)]));
                    insertWriter.dlz(StringLookup.alk(-374536203), ValueConverter.wmi(row[StringLookup.alk(-374521437)]));
                    insertWriter.dlz(StringLookup.alk(-374536249), ValueConverter.wmi(row[StringLookup.alk(-374521416)]));
                    insertWriter.dlz(StringLookup.alk(-374536231), ValueConverter.wmi(row[StringLookup.alk(-374521459)]));
                    insertWriter.dlz();
                }
            }
            // Runs the whole batch and returns the result code. The writer is dropped afterwards,
            // so the next save builds a new one.
            result = insertWriter.dly(out errorText);
            insertWriter = null;
            // On success, open list forms refresh first, then recordCode takes the saved code and
            // LoadRecord reads the record back, which replaces the new-row markers with the loaded
            // marker. Switching to Edit makes the next save an update.
            if (result == 0) {
                RefreshRecordsForms();
                recordCode = codeEdit.EditValue.ToString().Trim();
                LoadRecord();
                editMode = ValueConverter.EditMode.Edit;
                message = string.Format(StringLookup.alk(-374597671), codeEdit.Text);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // On failure the mode stays Add, so the user can correct the input and save again as
            // an insert.
            message = string.Format(StringLookup.alk(-374536529), codeEdit.Text);
            ErrorReporter.ShowTextDialog(message, errorText);
            return;
        }
        // Edit mode updates the header matched on recordCode, re-keys the stored items and inserts
        // rows marked new. Example: if recordCode is "A1" and the editor holds "A2", the header
        // and items matching "A1" get "A2", new items are inserted under "A2", and after success
        // recordCode becomes "A2".
        if (editMode == ValueConverter.EditMode.Edit) {
            updateWriter = new RecordWriter();
            updateWriter.dly(RecordWriter.BatchKind.Update, StringLookup.alk(-374535570));
            updateWriter.dlz(StringLookup.alk(-374535641), codeEdit.EditValue);
            updateWriter.dlz(StringLookup.alk(-374536032), startDateEdit.DateTime);
            updateWriter.dlz(StringLookup.alk(-374536014), endDateEdit.DateTime);
            updateWriter.dlz(StringLookup.alk(-374535302), periodRadio.EditValue);
            updateWriter.dlz(StringLookup.alk(-374536062), startTimeEdit.EditValue);
            updateWriter.dlz(StringLookup.alk(-374536044), endTimeEdit.EditValue);
            updateWriter.dlz(StringLookup.alk(-374535964), day1Check.Checked);
            updateWriter.dlz(StringLookup.alk(-374535941), day2Check.Checked);
            updateWriter.dlz(StringLookup.alk(-374535950), day3Check.Checked);
            updateWriter.dlz(StringLookup.alk(-374535991), day4Check.Checked);
            updateWriter.dlz(StringLookup.alk(-374536000), day5Check.Checked);
            updateWriter.dlz(StringLookup.alk(-374535977), day6Check.Checked);
            updateWriter.dlz(StringLookup.alk(-374536146), day7Check.Checked);
            updateWriter.dlz(StringLookup.alk(-374535753), activeCheck.Checked);
            updateWriter.dlz(StringLookup.alk(-374535782), quantitySpin.Value);
            // Matches on recordCode, not on the editor value, so a changed code still finds the
            // stored header.
            updateWriter.dly(StringLookup.alk(-374535641), StringLookup.alk(-374582135), recordCode, StringLookup.alk(-374584771));
            updateWriter.dlz();
            // Stored items are moved to the code in the editor so they follow a rename.
            updateWriter.dly(RecordWriter.BatchKind.Update, StringLookup.alk(-374536380));
            updateWriter.dlz(StringLookup.alk(-374535641), codeEdit.EditValue);
            updateWriter.dly(StringLookup.alk(-374535641), StringLookup.alk(-374582135), recordCode, StringLookup.alk(-374584771));
            updateWriter.dlz();
            foreach (DataRow row in itemTable.Rows) {
                string status = ValueConverter.wmh(row[StringLookup.alk(-374597339)]);
                // Same filter as in Add mode; loaded rows already exist and are only re-keyed by
                // the update above.
                if (status.Equals(StringLookup.alk(-374597890))) {
                    updateWriter.dly(RecordWriter.BatchKind.Insert, StringLookup.alk(-374536380));
                    updateWriter.dlz(StringLookup.alk(-374535641), codeEdit.EditValue);
                    updateWriter.dlz(StringLookup.alk(-374550543), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
                    updateWriter.dlz(StringLookup.alk(-374550746), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
                    updateWriter.dlz(StringLookup.alk(-374536300), ValueConverter.wmh(row[StringLookup.alk(-374535895)]));
                    updateWriter.dlz(StringLookup.alk(-374536221), ValueConverter.wmi(row[StringLookup.alk(-374521426)]));
                    updateWriter.dlz(StringLookup.alk(-374536203), ValueConverter.wmi(row[StringLookup.alk(-374521437)]));
                    updateWriter.dlz(StringLookup.alk(-374536249), ValueConverter.wmi(row[StringLookup.alk(-374521416)]));
                    updateWriter.dlz(StringLookup.alk(-374536231), ValueConverter.wmi(row[StringLookup.alk(-374521459)]));
                    updateWriter.dlz();
                }
            }
            result = updateWriter.dly(out errorText);
            updateWriter = null;
            if (result == 0) {
                RefreshRecordsForms();
                recordCode = codeEdit.EditValue.ToString().Trim();
                LoadRecord();
                editMode = ValueConverter.EditMode.Edit;
                message = string.Format(StringLookup.alk(-374597671), codeEdit.Text);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            message = string.Format(StringLookup.alk(-374536529), codeEdit.Text);
            ErrorReporter.ShowTextDialog(message, errorText);
        }
    }

    /// <summary>
    /// Walks Application.OpenForms by index and reloads every form whose Name matches, so each open
    /// list shows the saved record.
    /// </summary>
    private void RefreshRecordsForms() {
        for (int i = 0; i < Application.OpenForms.Count; i++) {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringLookup.alk(-374535689))) {
                RecordsForm recordsForm = (RecordsForm) form;
                recordsForm.LoadRecords();
            }
        }
    }

    /// <summary>
    /// Enables editors according to the period value, which must be non-null because ToString is
    /// called on it. The three values match periodRadio's item values. The first enables only the
    /// dates, the second enables dates and times, and both set a date display format and mask. The
    /// third enables only times and days and leaves the date format unchanged. Any other value
    /// changes nothing.
    /// </summary>
    private void ApplyPeriodState() {
        string period = periodRadio.EditValue.ToString();
        if (period.Equals(StringLookup.alk(-374586809))) {
            startDateEdit.Enabled = true; endDateEdit.Enabled = true; startTimeEdit.Enabled = false; endTimeEdit.Enabled = false;
            day1Check.Enabled = false; day2Check.Enabled = false; day3Check.Enabled = false; day4Check.Enabled = false;
            day5Check.Enabled = false; day6Check.Enabled = false; day7Check.Enabled = false;
            startDateEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374536573);
            startDateEdit.Properties.Mask.EditMask = StringLookup.alk(-374536573);
            endDateEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374536573);
            endDateEdit.Properties.Mask.EditMask = StringLookup.alk(-374536573);
        } else if (period.Equals(StringLookup.alk(-374582375))) {
            startDateEdit.Enabled = true; endDateEdit.Enabled = true; startTimeEdit.Enabled = true; endTimeEdit.Enabled = true;
            day1Check.Enabled = false; day2Check.Enabled = false; day3Check.Enabled = false; day4Check.Enabled = false;
            day5Check.Enabled = false; day6Check.Enabled = false; day7Check.Enabled = false;
            startDateEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374589995);
            startDateEdit.Properties.Mask.EditMask = StringLookup.alk(-374589995);
            endDateEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374589995);
            endDateEdit.Properties.Mask.EditMask = StringLookup.alk(-374589995);
        } else if (period.Equals(StringLookup.alk(-374582383))) {
            startDateEdit.Enabled = false; endDateEdit.Enabled = false; startTimeEdit.Enabled = true; endTimeEdit.Enabled = true;
            day1Check.Enabled = true; day2Check.Enabled = true; day3Check.Enabled = true; day4Check.Enabled = true;
            day5Check.Enabled = true; day6Check.Enabled = true; day7Check.Enabled = true;
        }
    }

    /// <summary>
    /// The source values use the same keys as periodRadio's first two items. The first value
    /// enables the category and group combos; the second enables the grid and the add button
    /// instead. Any other value changes nothing.
    /// </summary>
    private void sourceRadio_SelectedIndexChanged(object sender, EventArgs e) {
        string source = sourceRadio.EditValue.ToString();
        if (source.Equals(StringLookup.alk(-374586809))) { categoryCombo.Enabled = true; groupCombo.Enabled = true; itemGrid.Enabled = false; addItemsButton.Enabled = false; }
        else if (source.Equals(StringLookup.alk(-374582375))) { categoryCombo.Enabled = false; groupCombo.Enabled = false; itemGrid.Enabled = true; addItemsButton.Enabled = true; }
    }

    private void addItemsButton_Click(object sender, EventArgs e) {
        string message = string.Empty;
        // The 200-row limit is checked only before the picker opens, so a single pick can push the
        // count past 200 (for example, 195 rows plus 10 picked gives 205).
        if (itemTable.Rows.Count >= 200) {
            message = StringLookup.alk(-374536549);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return;
        }
        RecordPicker picker = new RecordPicker(true, true, true, true, true, ValueConverter.SearchScope.All, string.Empty);
        int pickResult = picker.wau();
        // Only a return value of 1 from wau leads to reading the picked rows; any other value adds
        // nothing.
        if (pickResult == 1) {
            DataTable picked = picker.jhy();
            int duplicates = 0;
            foreach (DataRow source in picked.Rows) {
                string itemCode = ValueConverter.wmh(source[StringLookup.alk(-374550112)]);
                string itemVariant = ValueConverter.wmh(source[StringLookup.alk(-374550140)]);
                // Builds a row filter from the item code and variant, each passed through tcm. A
                // pair already in the grid is counted as a duplicate instead of being added.
                string[] filter = new string[] { StringLookup.alk(-374536500), ValueConverter.tcm(itemCode), StringLookup.alk(-374536487), ValueConverter.tcm(itemVariant), StringLookup.alk(-374545518) };
                DataRow[] existing = itemTable.Select(string.Concat(filter));
                if (existing.Length == 0) {
                    DataRow dataRow = itemTable.NewRow();
                    dataRow[StringLookup.alk(-374550112)] = itemCode;
                    dataRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(source[StringLookup.alk(-374602098)]);
                    dataRow[StringLookup.alk(-374550140)] = itemVariant;
                    dataRow[StringLookup.alk(-374535895)] = ValueConverter.wmh(source[StringLookup.alk(-374535895)]);
                    dataRow[StringLookup.alk(-374521426)] = ValueConverter.wmi(source[StringLookup.alk(-374521426)]);
                    dataRow[StringLookup.alk(-374521437)] = ValueConverter.wmi(source[StringLookup.alk(-374521437)]);
                    dataRow[StringLookup.alk(-374521416)] = ValueConverter.wmi(source[StringLookup.alk(-374521416)]);
                    dataRow[StringLookup.alk(-374521459)] = ValueConverter.wmi(source[StringLookup.alk(-374521459)]);
                    // Marks the row as new, so SaveRecord inserts it.
                    dataRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374597890);
                    itemTable.Rows.Add(dataRow);
                } else { duplicates++; }
            }
            // One message is shown after the loop, however many duplicates were skipped.
            if (duplicates > 0) {
                message = StringLookup.alk(-374536670);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }

    /// <summary>
    /// Deletes the selected items from storage in one batch after a Yes/No prompt, and removes them
    /// from the grid only when the batch returns 0. On failure the rows stay in the grid and
    /// errorText is shown.
    /// </summary>
    private void deleteButton_Click(object sender, EventArgs e) {
        string message;
        RecordWriter writer;
        int selectedCount = 0;
        int result = 0;
        message = string.Empty;
        string errorText = string.Empty;
        selectedCount = itemView.GetSelectedRows().Length;
        // With nothing selected, the user is told so and no prompt or batch follows.
        if (selectedCount == 0) {
            message = StringLookup.alk(-374520337);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return;
        }
        message = string.Format(StringLookup.alk(-374536592), new object[0]);
        if (MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
        writer = new RecordWriter();
        // Each selected row handle becomes its own Delete entry on the same key that SaveRecord
        // uses for item inserts.
        foreach (int rowHandle in itemView.GetSelectedRows()) {
            string itemCode = string.Empty; string itemVariant = string.Empty;
            try {
                // Matches on the item code and variant plus the code the form loaded. If the code
                // was edited but not saved, the delete still targets the stored one.
                itemCode = itemView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112)).ToString();
                itemVariant = itemView.GetRowCellValue(rowHandle, StringLookup.alk(-374550140)).ToString();
            } catch (Exception) { }
            // If a cell value is null, ToString throws, the catch swallows it, and the entry is
            // still added with an empty item code or variant.
            writer.dly(RecordWriter.BatchKind.Delete, StringLookup.alk(-374536380));
            writer.dly(StringLookup.alk(-374550543), StringLookup.alk(-374582135), itemCode, StringLookup.alk(-374536798));
            writer.dly(StringLookup.alk(-374550746), StringLookup.alk(-374582135), itemVariant, StringLookup.alk(-374536798));
            writer.dly(StringLookup.alk(-374535641), StringLookup.alk(-374582135), recordCode, StringLookup.alk(-374584771));
            writer.dlz();
        }
        // The grid is changed only after this result, so the grid and storage stay the same when
        // the batch fails.
        result = writer.dly(out errorText);
        if (result == 0) {
            itemView.DeleteSelectedRows();
            message = string.Format(StringLookup.alk(-374536778), new object[0]);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The form goes into Edit mode only when the header has been saved.
            editMode = recordCode.Equals(string.Empty) ? ValueConverter.EditMode.Add : ValueConverter.EditMode.Edit;
            return;
        }
        message = string.Format(StringLookup.alk(-374536816), new object[0]);
        ErrorReporter.ShowTextDialog(message, errorText);
    }

    /// <summary>
    /// Disposes the designer's component container, if present, before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) { components?.Dispose(); } base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup wrapped in BeginInit/EndInit and SuspendLayout/ResumeLayout pairs, so
    /// property changes apply together. The day check boxes use as their Name the same keys as the
    /// day fields in LoadRecord and SaveRecord. quantitySpin is limited to 1 through 300 and starts
    /// at 1. periodRadio and sourceRadio both start on their first item. The grid fills the space
    /// between the top header panel and the bottom footer panel.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditForm));
        groupLabel = new LabelControl();
        groupCombo = new ComboBoxEdit();
        categoryLabel = new LabelControl();
        categoryCombo = new ComboBoxEdit();
        endDateEdit = new DateEdit();
        startDateEdit = new DateEdit();
        dateLabel = new LabelControl();
        dateToLabel = new LabelControl();
        closeButton = new SimpleButton();
        saveButton = new SimpleButton();
        startTimeEdit = new TimeEdit();
        timeToLabel = new LabelControl();
        endTimeEdit = new TimeEdit();
        timeLabel = new LabelControl();
        periodRadio = new RadioGroup();
        periodLabel = new LabelControl();
        day1Check = new CheckEdit();
        daysLabel = new LabelControl();
        day2Check = new CheckEdit();
        day3Check = new CheckEdit();
        day4Check = new CheckEdit();
        day5Check = new CheckEdit();
        day6Check = new CheckEdit();
        day7Check = new CheckEdit();
        sourceLabel = new LabelControl();
        sourceRadio = new RadioGroup();
        addItemsButton = new SimpleButton();
        itemGrid = new DevExpress.XtraGrid.GridControl();
        itemView = new DevExpress.XtraGrid.Views.Grid.GridView();
        codeColumn = new GridColumn();
        itemCodeColumn = new GridColumn();
        itemNameColumn = new GridColumn();
        itemVariantColumn = new GridColumn();
        value1Column = new GridColumn();
        value2Column = new GridColumn();
        value3Column = new GridColumn();
        value4Column = new GridColumn();
        statusColumn = new GridColumn();
        comboRepository = new RepositoryItemComboBox();
        numberRepository1 = new RepositoryItemTextEdit();
        numberRepository2 = new RepositoryItemTextEdit();
        numberRepository3 = new RepositoryItemTextEdit();
        numberRepository4 = new RepositoryItemTextEdit();
        numberRepository5 = new RepositoryItemTextEdit();
        headerPanel = new Panel();
        quantityLabel = new LabelControl();
        quantitySpin = new SpinEdit();
        activeCheck = new CheckEdit();
        codeEdit = new TextEdit();
        codeLabel = new LabelControl();
        footerPanel = new Panel();
        hintLabel = new LabelControl();
        deleteButton = new SimpleButton();
        ((System.ComponentModel.ISupportInitialize) groupCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) categoryCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) endDateEdit.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) endDateEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) startDateEdit.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) startDateEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) startTimeEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) endTimeEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) periodRadio.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) day1Check.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) day2Check.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) day3Check.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) day4Check.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) day5Check.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) day6Check.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) day7Check.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) sourceRadio.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) itemGrid).BeginInit();
        ((System.ComponentModel.ISupportInitialize) itemView).BeginInit();
        ((System.ComponentModel.ISupportInitialize) comboRepository).BeginInit();
        ((System.ComponentModel.ISupportInitialize) numberRepository1).BeginInit();
        ((System.ComponentModel.ISupportInitialize) numberRepository2).BeginInit();
        ((System.ComponentModel.ISupportInitialize) numberRepository3).BeginInit();
        ((System.ComponentModel.ISupportInitialize) numberRepository4).BeginInit();
        ((System.ComponentModel.ISupportInitialize) numberRepository5).BeginInit();
        headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) quantitySpin.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) activeCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize) codeEdit.Properties).BeginInit();
        footerPanel.SuspendLayout();
        SuspendLayout();
        groupLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        groupLabel.AutoSizeMode = LabelAutoSizeMode.None;
        groupLabel.Location = new System.Drawing.Point(240, 190);
        groupLabel.Name = StringLookup.alk(-374583815);
        groupLabel.Size = new System.Drawing.Size(76, 13);
        groupLabel.TabIndex = 14;
        groupLabel.Text = StringLookup.alk(-374538424);
        groupCombo.Location = new System.Drawing.Point(322, 188);
        groupCombo.Name = StringLookup.alk(-374538406);
        groupCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        groupCombo.Size = new System.Drawing.Size(123, 20);
        groupCombo.TabIndex = 15;
        categoryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        categoryLabel.AutoSizeMode = LabelAutoSizeMode.None;
        categoryLabel.Location = new System.Drawing.Point(8, 191);
        categoryLabel.Name = StringLookup.alk(-374599162);
        categoryLabel.Size = new System.Drawing.Size(94, 13);
        categoryLabel.TabIndex = 11;
        categoryLabel.Text = StringLookup.alk(-374599130);
        categoryCombo.Location = new System.Drawing.Point(110, 189);
        categoryCombo.Name = StringLookup.alk(-374598957);
        categoryCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        categoryCombo.Size = new System.Drawing.Size(123, 20);
        categoryCombo.TabIndex = 12;
        endDateEdit.EditValue = null;
        endDateEdit.Location = new System.Drawing.Point(322, 66);
        endDateEdit.Name = StringLookup.alk(-374600461);
        endDateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        endDateEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374536573);
        endDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        endDateEdit.Properties.Mask.EditMask = StringLookup.alk(-374536573);
        endDateEdit.Properties.ValidateOnEnterKey = true;
        endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        endDateEdit.Size = new System.Drawing.Size(123, 20);
        endDateEdit.TabIndex = 9;
        startDateEdit.EditValue = null;
        startDateEdit.Location = new System.Drawing.Point(110, 66);
        startDateEdit.Name = StringLookup.alk(-374600665);
        startDateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        startDateEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374536573);
        startDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        startDateEdit.Properties.Mask.EditMask = StringLookup.alk(-374536573);
        startDateEdit.Properties.ValidateOnEnterKey = true;
        startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        startDateEdit.Size = new System.Drawing.Size(123, 20);
        startDateEdit.TabIndex = 7;
        dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        dateLabel.Location = new System.Drawing.Point(8, 69);
        dateLabel.Name = StringLookup.alk(-374584007);
        dateLabel.Size = new System.Drawing.Size(94, 13);
        dateLabel.TabIndex = 6;
        dateLabel.Text = StringLookup.alk(-374536756);
        dateToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dateToLabel.AutoSizeMode = LabelAutoSizeMode.None;
        dateToLabel.Location = new System.Drawing.Point(258, 69);
        dateToLabel.Name = StringLookup.alk(-374584047);
        dateToLabel.Size = new System.Drawing.Size(37, 13);
        dateToLabel.TabIndex = 8;
        dateToLabel.Text = StringLookup.alk(-374600511);
        closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        closeButton.Image = (System.Drawing.Image) resources.GetObject(StringLookup.alk(-374574413));
        closeButton.Location = new System.Drawing.Point(672, 7);
        closeButton.Name = StringLookup.alk(-374574434);
        closeButton.Size = new System.Drawing.Size(84, 24);
        closeButton.TabIndex = 2;
        closeButton.Text = StringLookup.alk(-374582789);
        closeButton.Click += new EventHandler(closeButton_Click);
        saveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        saveButton.Image = ImageResources.GetImage137();
        saveButton.Location = new System.Drawing.Point(582, 7);
        saveButton.Name = StringLookup.alk(-374573054);
        saveButton.Size = new System.Drawing.Size(84, 24);
        saveButton.TabIndex = 1;
        saveButton.Text = StringLookup.alk(-374573038);
        saveButton.Click += new EventHandler(saveButton_Click);
        startTimeEdit.EditValue = new DateTime(2014, 3, 17, 0, 0, 0, 0);
        startTimeEdit.Location = new System.Drawing.Point(110, 93);
        startTimeEdit.Name = StringLookup.alk(-374536748);
        startTimeEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        startTimeEdit.Size = new System.Drawing.Size(123, 20);
        startTimeEdit.TabIndex = 11;
        timeToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        timeToLabel.AutoSizeMode = LabelAutoSizeMode.None;
        timeToLabel.Location = new System.Drawing.Point(258, 96);
        timeToLabel.Name = StringLookup.alk(-374584190);
        timeToLabel.Size = new System.Drawing.Size(37, 13);
        timeToLabel.TabIndex = 12;
        timeToLabel.Text = StringLookup.alk(-374600511);
        endTimeEdit.EditValue = new DateTime(2014, 3, 17, 0, 0, 0, 0);
        endTimeEdit.Location = new System.Drawing.Point(322, 93);
        endTimeEdit.Name = StringLookup.alk(-374536921);
        endTimeEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        endTimeEdit.Size = new System.Drawing.Size(123, 20);
        endTimeEdit.TabIndex = 13;
        timeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        timeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        timeLabel.Location = new System.Drawing.Point(8, 96);
        timeLabel.Name = StringLookup.alk(-374573310);
        timeLabel.Size = new System.Drawing.Size(94, 13);
        timeLabel.TabIndex = 10;
        timeLabel.Text = StringLookup.alk(-374536904);
        periodRadio.EditValue = StringLookup.alk(-374586809);
        periodRadio.Location = new System.Drawing.Point(107, 39);
        periodRadio.Name = StringLookup.alk(-374536953);
        periodRadio.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        periodRadio.Properties.Appearance.Options.UseBackColor = true;
        periodRadio.Properties.BorderStyle = BorderStyles.NoBorder;
        periodRadio.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(StringLookup.alk(-374586809), StringLookup.alk(-374536938)),
            new RadioGroupItem(StringLookup.alk(-374582375), StringLookup.alk(-374536863)),
            new RadioGroupItem(StringLookup.alk(-374582383), StringLookup.alk(-374536891)) });
        periodRadio.Size = new System.Drawing.Size(433, 24);
        periodRadio.TabIndex = 5;
        periodRadio.SelectedIndexChanged += new EventHandler(periodRadio_SelectedIndexChanged);
        periodLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        periodLabel.AutoSizeMode = LabelAutoSizeMode.None;
        periodLabel.Location = new System.Drawing.Point(8, 44);
        periodLabel.Name = StringLookup.alk(-374572992);
        periodLabel.Size = new System.Drawing.Size(94, 13);
        periodLabel.TabIndex = 4;
        periodLabel.Text = StringLookup.alk(-374537044);
        day1Check.Location = new System.Drawing.Point(108, 119);
        day1Check.Name = StringLookup.alk(-374535964);
        day1Check.Properties.Caption = StringLookup.alk(-374537036);
        day1Check.Size = new System.Drawing.Size(59, 19);
        day1Check.TabIndex = 15;
        daysLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        daysLabel.AutoSizeMode = LabelAutoSizeMode.None;
        daysLabel.Location = new System.Drawing.Point(8, 121);
        daysLabel.Name = StringLookup.alk(-374602483);
        daysLabel.Size = new System.Drawing.Size(94, 13);
        daysLabel.TabIndex = 14;
        daysLabel.Text = StringLookup.alk(-374537080);
        day2Check.Location = new System.Drawing.Point(168, 119);
        day2Check.Name = StringLookup.alk(-374535941);
        day2Check.Properties.Caption = StringLookup.alk(-374537069);
        day2Check.Size = new System.Drawing.Size(59, 19);
        day2Check.TabIndex = 16;
        day3Check.Location = new System.Drawing.Point(227, 119);
        day3Check.Name = StringLookup.alk(-374535950);
        day3Check.Properties.Caption = StringLookup.alk(-374536986);
        day3Check.Size = new System.Drawing.Size(59, 19);
        day3Check.TabIndex = 17;
        day4Check.Location = new System.Drawing.Point(290, 119);
        day4Check.Name = StringLookup.alk(-374535991);
        day4Check.Properties.Caption = StringLookup.alk(-374536965);
        day4Check.Size = new System.Drawing.Size(59, 19);
        day4Check.TabIndex = 18;
        day5Check.Location = new System.Drawing.Point(348, 119);
        day5Check.Name = StringLookup.alk(-374536000);
        day5Check.Properties.Caption = StringLookup.alk(-374537009);
        day5Check.Size = new System.Drawing.Size(59, 19);
        day5Check.TabIndex = 19;
        day6Check.Location = new System.Drawing.Point(407, 119);
        day6Check.Name = StringLookup.alk(-374535977);
        day6Check.Properties.Caption = StringLookup.alk(-374537021);
        day6Check.Size = new System.Drawing.Size(59, 19);
        day6Check.TabIndex = 20;
        day7Check.Location = new System.Drawing.Point(465, 119);
        day7Check.Name = StringLookup.alk(-374536146);
        day7Check.Properties.Caption = StringLookup.alk(-374537001);
        day7Check.Size = new System.Drawing.Size(59, 19);
        day7Check.TabIndex = 21;
        sourceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        sourceLabel.AutoSizeMode = LabelAutoSizeMode.None;
        sourceLabel.Location = new System.Drawing.Point(8, 163);
        sourceLabel.Name = StringLookup.alk(-374573091);
        sourceLabel.Size = new System.Drawing.Size(94, 13);
        sourceLabel.TabIndex = 42;
        sourceLabel.Text = StringLookup.alk(-374537174);
        sourceRadio.EditValue = StringLookup.alk(-374586809);
        sourceRadio.Location = new System.Drawing.Point(107, 159);
        sourceRadio.Name = StringLookup.alk(-374537164);
        sourceRadio.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        sourceRadio.Properties.Appearance.Options.UseBackColor = true;
        sourceRadio.Properties.BorderStyle = BorderStyles.NoBorder;
        sourceRadio.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(StringLookup.alk(-374586809), StringLookup.alk(-374537216)),
            new RadioGroupItem(StringLookup.alk(-374582375), StringLookup.alk(-374537109)) });
        sourceRadio.Size = new System.Drawing.Size(229, 24);
        sourceRadio.TabIndex = 43;
        sourceRadio.SelectedIndexChanged += new EventHandler(sourceRadio_SelectedIndexChanged);
        addItemsButton.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
        addItemsButton.Appearance.Options.UseFont = true;
        addItemsButton.Image = ImageResources.GetImage095();
        addItemsButton.Location = new System.Drawing.Point(577, 44);
        addItemsButton.Name = StringLookup.alk(-374538528);
        addItemsButton.Size = new System.Drawing.Size(157, 54);
        addItemsButton.TabIndex = 22;
        addItemsButton.Text = StringLookup.alk(-374537097);
        addItemsButton.Click += new EventHandler(addItemsButton_Click);
        itemGrid.Dock = DockStyle.Fill;
        itemGrid.Location = new System.Drawing.Point(0, 152);
        itemGrid.MainView = itemView;
        itemGrid.Name = StringLookup.alk(-374599410);
        itemGrid.RepositoryItems.AddRange(new RepositoryItem[] { comboRepository, numberRepository1, numberRepository2, numberRepository3, numberRepository4, numberRepository5 });
        itemGrid.Size = new System.Drawing.Size(764, 252);
        itemGrid.TabIndex = 1;
        itemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { itemView });
        itemView.Columns.AddRange(new GridColumn[] { codeColumn, itemCodeColumn, itemNameColumn, itemVariantColumn, value1Column, value2Column, value3Column, value4Column, statusColumn });
        itemView.GridControl = itemGrid;
        itemView.Name = StringLookup.alk(-374599423);
        itemView.OptionsView.ShowGroupPanel = false;
        itemView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(itemView_PopupMenuShowing);
        codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        codeColumn.Caption = StringLookup.alk(-374537146);
        codeColumn.FieldName = StringLookup.alk(-374535641);
        codeColumn.Name = StringLookup.alk(-374511120);
        codeColumn.OptionsColumn.AllowEdit = false;
        codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        codeColumn.OptionsColumn.ReadOnly = true;
        codeColumn.OptionsFilter.AllowAutoFilter = false;
        codeColumn.OptionsFilter.AllowFilter = false;
        codeColumn.Width = 55;
        itemCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        itemCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        itemCodeColumn.Caption = StringLookup.alk(-374539331);
        itemCodeColumn.FieldName = StringLookup.alk(-374550112);
        itemCodeColumn.Name = StringLookup.alk(-374539379);
        itemCodeColumn.OptionsColumn.AllowEdit = false;
        itemCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemCodeColumn.OptionsFilter.AllowAutoFilter = false;
        itemCodeColumn.OptionsFilter.AllowFilter = false;
        itemCodeColumn.Visible = true;
        itemCodeColumn.VisibleIndex = 0;
        itemCodeColumn.Width = 97;
        itemNameColumn.AppearanceHeader.Options.UseTextOptions = true;
        itemNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        itemNameColumn.Caption = StringLookup.alk(-374542379);
        itemNameColumn.FieldName = StringLookup.alk(-374602098);
        itemNameColumn.Name = StringLookup.alk(-374509818);
        itemNameColumn.OptionsColumn.AllowEdit = false;
        itemNameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemNameColumn.OptionsFilter.AllowAutoFilter = false;
        itemNameColumn.OptionsFilter.AllowFilter = false;
        itemNameColumn.Visible = true;
        itemNameColumn.VisibleIndex = 1;
        itemNameColumn.Width = 184;
        itemVariantColumn.AppearanceHeader.Options.UseTextOptions = true;
        itemVariantColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        itemVariantColumn.Caption = StringLookup.alk(-374550140);
        itemVariantColumn.FieldName = StringLookup.alk(-374550140);
        itemVariantColumn.Name = StringLookup.alk(-374539307);
        itemVariantColumn.OptionsColumn.AllowEdit = false;
        itemVariantColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemVariantColumn.OptionsFilter.AllowAutoFilter = false;
        itemVariantColumn.OptionsFilter.AllowFilter = false;
        itemVariantColumn.Visible = true;
        itemVariantColumn.VisibleIndex = 2;
        itemVariantColumn.Width = 79;
        value1Column.AppearanceHeader.Options.UseTextOptions = true;
        value1Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        value1Column.Caption = StringLookup.alk(-374537132);
        value1Column.FieldName = StringLookup.alk(-374521426);
        value1Column.Name = StringLookup.alk(-374537304);
        value1Column.OptionsColumn.AllowEdit = false;
        value1Column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        value1Column.OptionsFilter.AllowAutoFilter = false;
        value1Column.OptionsFilter.AllowFilter = false;
        value1Column.Visible = true;
        value1Column.VisibleIndex = 3;
        value1Column.Width = 79;
        value2Column.AppearanceHeader.Options.UseTextOptions = true;
        value2Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        value2Column.Caption = StringLookup.alk(-374537289);
        value2Column.FieldName = StringLookup.alk(-374521437);
        value2Column.Name = StringLookup.alk(-374537333);
        value2Column.OptionsColumn.AllowEdit = false;
        value2Column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        value2Column.OptionsFilter.AllowAutoFilter = false;
        value2Column.OptionsFilter.AllowFilter = false;
        value2Column.Visible = true;
        value2Column.VisibleIndex = 4;
        value2Column.Width = 79;
        value3Column.AppearanceHeader.Options.UseTextOptions = true;
        value3Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        value3Column.Caption = StringLookup.alk(-374537318);
        value3Column.FieldName = StringLookup.alk(-374521416);
        value3Column.Name = StringLookup.alk(-374537234);
        value3Column.OptionsColumn.AllowEdit = false;
        value3Column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        value3Column.OptionsFilter.AllowAutoFilter = false;
        value3Column.OptionsFilter.AllowFilter = false;
        value3Column.Visible = true;
        value3Column.VisibleIndex = 5;
        value3Column.Width = 79;
        value4Column.AppearanceCell.Options.UseTextOptions = true;
        value4Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        value4Column.AppearanceHeader.Options.UseTextOptions = true;
        value4Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        value4Column.Caption = StringLookup.alk(-374537219);
        value4Column.FieldName = StringLookup.alk(-374521459);
        value4Column.Name = StringLookup.alk(-374537231);
        value4Column.OptionsColumn.AllowEdit = false;
        value4Column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        value4Column.OptionsFilter.AllowAutoFilter = false;
        value4Column.OptionsFilter.AllowFilter = false;
        value4Column.Visible = true;
        value4Column.VisibleIndex = 6;
        value4Column.Width = 89;
        statusColumn.Caption = StringLookup.alk(-374597339);
        statusColumn.FieldName = StringLookup.alk(-374597339);
        statusColumn.Name = StringLookup.alk(-374537280);
        comboRepository.AutoHeight = false;
        comboRepository.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        comboRepository.Name = StringLookup.alk(-374511337);
        comboRepository.TextEditStyle = TextEditStyles.HideTextEditor;
        numberRepository1.AutoHeight = false;
        numberRepository1.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        numberRepository1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        numberRepository1.Mask.EditMask = StringLookup.alk(-374582079);
        numberRepository1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        numberRepository1.Name = StringLookup.alk(-374511294);
        numberRepository2.AutoHeight = false;
        numberRepository2.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        numberRepository2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        numberRepository2.Mask.EditMask = StringLookup.alk(-374582079);
        numberRepository2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        numberRepository2.Name = StringLookup.alk(-374511440);
        numberRepository3.AutoHeight = false;
        numberRepository3.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        numberRepository3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        numberRepository3.Mask.EditMask = StringLookup.alk(-374582079);
        numberRepository3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        numberRepository3.Name = StringLookup.alk(-374511389);
        numberRepository4.AutoHeight = false;
        numberRepository4.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        numberRepository4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        numberRepository4.Mask.EditMask = StringLookup.alk(-374582079);
        numberRepository4.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        numberRepository4.Name = StringLookup.alk(-374511402);
        numberRepository5.AutoHeight = false;
        numberRepository5.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        numberRepository5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        numberRepository5.Mask.EditMask = StringLookup.alk(-374582079);
        numberRepository5.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        numberRepository5.Name = StringLookup.alk(-374511607);
        headerPanel.Controls.Add(quantityLabel);
        headerPanel.Controls.Add(quantitySpin);
        headerPanel.Controls.Add(activeCheck);
        headerPanel.Controls.Add(codeEdit);
        headerPanel.Controls.Add(codeLabel);
        headerPanel.Controls.Add(periodLabel);
        headerPanel.Controls.Add(categoryCombo);
        headerPanel.Controls.Add(addItemsButton);
        headerPanel.Controls.Add(categoryLabel);
        headerPanel.Controls.Add(sourceRadio);
        headerPanel.Controls.Add(groupCombo);
        headerPanel.Controls.Add(sourceLabel);
        headerPanel.Controls.Add(groupLabel);
        headerPanel.Controls.Add(day7Check);
        headerPanel.Controls.Add(dateLabel);
        headerPanel.Controls.Add(day6Check);
        headerPanel.Controls.Add(startDateEdit);
        headerPanel.Controls.Add(day5Check);
        headerPanel.Controls.Add(endDateEdit);
        headerPanel.Controls.Add(day4Check);
        headerPanel.Controls.Add(dateToLabel);
        headerPanel.Controls.Add(day3Check);
        headerPanel.Controls.Add(startTimeEdit);
        headerPanel.Controls.Add(day2Check);
        headerPanel.Controls.Add(timeToLabel);
        headerPanel.Controls.Add(daysLabel);
        headerPanel.Controls.Add(endTimeEdit);
        headerPanel.Controls.Add(day1Check);
        headerPanel.Controls.Add(timeLabel);
        headerPanel.Controls.Add(periodRadio);
        headerPanel.Dock = DockStyle.Top;
        headerPanel.Location = new System.Drawing.Point(0, 0);
        headerPanel.Name = StringLookup.alk(-374596194);
        headerPanel.Size = new System.Drawing.Size(764, 152);
        headerPanel.TabIndex = 1;
        quantityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        quantityLabel.AutoSizeMode = LabelAutoSizeMode.None;
        quantityLabel.Location = new System.Drawing.Point(397, 16);
        quantityLabel.Name = StringLookup.alk(-374599259);
        quantityLabel.Size = new System.Drawing.Size(94, 13);
        quantityLabel.TabIndex = 2;
        quantityLabel.Text = StringLookup.alk(-374537264);
        quantitySpin.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
        quantitySpin.Location = new System.Drawing.Point(497, 14);
        quantitySpin.Name = StringLookup.alk(-374537410);
        quantitySpin.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        quantitySpin.Properties.MaxValue = new decimal(new int[] { 300, 0, 0, 0 });
        quantitySpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        quantitySpin.Size = new System.Drawing.Size(65, 20);
        quantitySpin.TabIndex = 3;
        activeCheck.Location = new System.Drawing.Point(241, 14);
        activeCheck.Name = StringLookup.alk(-374564624);
        activeCheck.Properties.Caption = StringLookup.alk(-374537460);
        activeCheck.Size = new System.Drawing.Size(128, 19);
        activeCheck.TabIndex = 1;
        codeEdit.Location = new System.Drawing.Point(110, 14);
        codeEdit.Name = StringLookup.alk(-374537449);
        codeEdit.Size = new System.Drawing.Size(123, 20);
        codeEdit.TabIndex = 0;
        codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        codeLabel.Location = new System.Drawing.Point(8, 17);
        codeLabel.Name = StringLookup.alk(-374599042);
        codeLabel.Size = new System.Drawing.Size(94, 13);
        codeLabel.TabIndex = 0;
        codeLabel.Text = StringLookup.alk(-374537368);
        footerPanel.Controls.Add(hintLabel);
        footerPanel.Controls.Add(deleteButton);
        footerPanel.Controls.Add(closeButton);
        footerPanel.Controls.Add(saveButton);
        footerPanel.Dock = DockStyle.Bottom;
        footerPanel.Location = new System.Drawing.Point(0, 404);
        footerPanel.Name = StringLookup.alk(-374596315);
        footerPanel.Size = new System.Drawing.Size(764, 38);
        footerPanel.TabIndex = 2;
        hintLabel.AutoSizeMode = LabelAutoSizeMode.None;
        hintLabel.Location = new System.Drawing.Point(123, 13);
        hintLabel.Name = StringLookup.alk(-374548748);
        hintLabel.Size = new System.Drawing.Size(312, 13);
        hintLabel.TabIndex = 3;
        hintLabel.Text = StringLookup.alk(-374537358);
        deleteButton.Image = ImageResources.GetImage059();
        deleteButton.Location = new System.Drawing.Point(8, 6);
        deleteButton.Name = StringLookup.alk(-374537540);
        deleteButton.Size = new System.Drawing.Size(94, 24);
        deleteButton.TabIndex = 0;
        deleteButton.Text = StringLookup.alk(-374537592);
        deleteButton.Click += new EventHandler(deleteButton_Click);
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(764, 442);
        Controls.Add(itemGrid);
        Controls.Add(footerPanel);
        Controls.Add(headerPanel);
        Icon = (System.Drawing.Icon) resources.GetObject(StringLookup.alk(-374584068));
        KeyPreview = true;
        MinimumSize = new System.Drawing.Size(780, 480);
        Name = StringLookup.alk(-374537578);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringLookup.alk(-374537502);
        Load += new EventHandler(EditForm_Load);
        KeyDown += new KeyEventHandler(EditForm_KeyDown);
        ((System.ComponentModel.ISupportInitialize) groupCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) categoryCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) endDateEdit.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize) endDateEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) startDateEdit.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize) startDateEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) startTimeEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) endTimeEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) periodRadio.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) day1Check.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) day2Check.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) day3Check.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) day4Check.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) day5Check.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) day6Check.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) day7Check.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) sourceRadio.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) itemGrid).EndInit();
        ((System.ComponentModel.ISupportInitialize) itemView).EndInit();
        ((System.ComponentModel.ISupportInitialize) comboRepository).EndInit();
        ((System.ComponentModel.ISupportInitialize) numberRepository1).EndInit();
        ((System.ComponentModel.ISupportInitialize) numberRepository2).EndInit();
        ((System.ComponentModel.ISupportInitialize) numberRepository3).EndInit();
        ((System.ComponentModel.ISupportInitialize) numberRepository4).EndInit();
        ((System.ComponentModel.ISupportInitialize) numberRepository5).EndInit();
        headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize) quantitySpin.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) activeCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize) codeEdit.Properties).EndInit();
        footerPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
