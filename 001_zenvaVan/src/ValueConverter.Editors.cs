/*
 * The members of ValueConverter that set up DevExpress editors and grid columns: numbers shown
 * right-aligned in the program's number format, document dates editable only on a new document,
 * month and list combos, and report grid columns. The many names per kind come from the callers.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public partial class ValueConverter
{
    // The number format the program's own editors use (hidden text).
    static string NumberFormat { get { return StringResolver.GetString(-374582079); } }

    /// <summary>
    /// Shared by all the number-editor setters below. The display format, the edit format and the
    /// input mask all take the same format string, so the value reads the same while it is shown,
    /// while it is edited, and while it is typed.
    /// </summary>
    static void Numeric(RepositoryItemTextEdit item, string format)
    {
        // DevExpress only applies the TextOptions alignment below when UseTextOptions is on.
        // Without this line the numbers would not move to the right.
        item.Appearance.Options.UseTextOptions = true;
        item.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        item.DisplayFormat.FormatType = FormatType.Numeric;
        item.DisplayFormat.FormatString = format;
        item.EditFormat.FormatType = FormatType.Numeric;
        item.EditFormat.FormatString = format;
        // A numeric mask built from the same format limits typing to numbers that fit that format,
        // not free text.
        item.Mask.MaskType = MaskType.Numeric;
        item.Mask.EditMask = format;
    }
    /// <summary>
    /// For a grid column, only the cell appearance and the display format are set. How a cell is
    /// edited depends on the editor the column uses, such as a repository item from the overloads
    /// further down.
    /// </summary>
    static void Numeric(GridColumn column, string format)
    {
        column.AppearanceCell.Options.UseTextOptions = true;
        column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        column.DisplayFormat.FormatType = FormatType.Numeric;
        column.DisplayFormat.FormatString = format;
    }

    // ---- number editors ----
    public static void tca(TextEdit edit) { Numeric(edit.Properties, NumberFormat); }
    /// <summary>
    /// Each of these names hands the editor to tca(TextEdit). Changing tca therefore changes the
    /// number format of every editor set up through any of them.
    /// </summary>
    public static void tcc(TextEdit edit) { tca(edit); }
    public static void tcd(TextEdit edit) { tca(edit); }
    public static void tce(TextEdit edit) { tca(edit); }
    public static void aas(TextEdit edit) { tca(edit); }
    public static void FormatAmount(TextEdit edit) { tca(edit); }
    public static void FormatDecimal(TextEdit edit) { tca(edit); }
    public static void FormatPercent(TextEdit edit) { tca(edit); }
    /// <summary>
    /// The one number editor with its own format. "n0" shows whole numbers with group separators,
    /// so 1234.4 appears as 1,234 under a culture that groups with commas.
    /// </summary>
    public static void FormatInteger(TextEdit edit) { Numeric(edit.Properties, "n0"); }
    public static void ApplyDefaultFormat(TextEdit edit) { tca(edit); }
    public static void ApplyStandardFormat(TextEdit edit) { tca(edit); }
    public static void ApplyCurrencyFormat(TextEdit edit) { tca(edit); }
    public static void ApplyDecimalFormat(TextEdit edit) { tca(edit); }
    public static void ApplyRateFormat(TextEdit edit) { tca(edit); }
    public static void ApplyPercentFormat(TextEdit edit) { tca(edit); }
    public static void ConfigureRateEdit(TextEdit edit) { tca(edit); }
    public static void ApplyAmountFormat(TextEdit edit) { tca(edit); }
    public static void ApplyQuantityFormat(TextEdit edit) { tca(edit); }
    /// <summary>Totals: shown in the number format and not typed into.</summary>
    public static void SetReadOnlyStyle(TextEdit edit) { tca(edit); edit.Properties.ReadOnly = true; }
    /// <summary>
    /// Sets the value to zero and leaves the format, the mask and the read-only state as they were.
    /// </summary>
    public static void ClearNumeric(TextEdit edit) { edit.EditValue = 0; }

    /// <summary>
    /// A repository item is shared by every grid cell that uses it, so one call formats a whole
    /// column's editor. All the names that follow run through this tca.
    /// </summary>
    public static void tca(RepositoryItemTextEdit item) { Numeric(item, NumberFormat); }
    public static void tcb(RepositoryItemTextEdit item) { tca(item); }
    public static void tcc(RepositoryItemTextEdit item) { tca(item); }
    public static void tcd(RepositoryItemTextEdit item) { tca(item); }
    public static void FormatAmount(RepositoryItemTextEdit item) { tca(item); }
    public static void FormatDecimal(RepositoryItemTextEdit item) { tca(item); }
    public static void FormatDefault(RepositoryItemTextEdit item) { tca(item); }
    public static void FormatCostEditor(RepositoryItemTextEdit item) { tca(item); }
    public static void FormatNumericEditor(RepositoryItemTextEdit item) { tca(item); }
    public static void FormatQuantityEditor(RepositoryItemTextEdit item) { tca(item); }
    public static void SetNumberFormat(RepositoryItemTextEdit item) { tca(item); }
    public static void ApplyAlternateFormat(RepositoryItemTextEdit item) { tca(item); }
    public static void ApplyDecimalFormat(RepositoryItemTextEdit item) { tca(item); }
    public static void ApplyDefaultFormat(RepositoryItemTextEdit item) { tca(item); }
    public static void ApplyRateFormat(RepositoryItemTextEdit item) { tca(item); }
    public static void ApplySecondaryFormat(RepositoryItemTextEdit item) { tca(item); }
    public static void ApplyStandardFormat(RepositoryItemTextEdit item) { tca(item); }
    public static void ApplyAmountFormat(RepositoryItemTextEdit item) { tca(item); }
    public static void ApplyQuantityFormat(RepositoryItemTextEdit item) { tca(item); }
    public static void ApplyTextFormat(RepositoryItemTextEdit item) { tca(item); }

    /// <summary>
    /// Column overloads: each one ends in Numeric(GridColumn, NumberFormat), so only the cell look
    /// and display text change.
    /// </summary>
    public static void tca(GridColumn column) { Numeric(column, NumberFormat); }
    public static void tcb(GridColumn column) { tca(column); }
    public static void tcc(GridColumn column) { tca(column); }
    public static void tcd(GridColumn column) { tca(column); }
    public static void FormatAmount(GridColumn column) { tca(column); }
    public static void FormatDecimal(GridColumn column) { tca(column); }
    public static void FormatDefault(GridColumn column) { tca(column); }
    public static void FormatCostColumn(GridColumn column) { tca(column); }
    public static void FormatNumericColumn(GridColumn column) { tca(column); }
    public static void FormatQuantityColumn(GridColumn column) { tca(column); }
    public static void ApplyAlternateFormat(GridColumn column) { tca(column); }
    public static void ApplyDecimalFormat(GridColumn column) { tca(column); }
    public static void ApplyDefaultFormat(GridColumn column) { tca(column); }
    public static void ApplyRateFormat(GridColumn column) { tca(column); }
    public static void ApplySecondaryFormat(GridColumn column) { tca(column); }
    public static void ApplyStandardFormat(GridColumn column) { tca(column); }
    public static void ApplyAmountFormat(GridColumn column) { tca(column); }
    public static void ApplyQuantityFormat(GridColumn column) { tca(column); }
    public static void ApplyTextFormat(GridColumn column) { tca(column); }

    // ---- document dates: chosen on a new document, fixed afterwards ----
    public static void tcb(DateEdit edit) { edit.Properties.ReadOnly = false; }
    /// <summary>
    /// Locks a date editor. tcb above unlocks it, and the two groups below call one or the other.
    /// </summary>
    public static void tca(DateEdit edit) { edit.Properties.ReadOnly = true; }
    /// <summary>
    /// These eight names all unlock the date. This includes ApplyTextFormat, which sets no format
    /// at all.
    /// </summary>
    public static void SetEditableStyle(DateEdit edit) { tcb(edit); }
    public static void ConfigureNewDateEdit(DateEdit edit) { tcb(edit); }
    public static void FormatDefault(DateEdit edit) { tcb(edit); }
    public static void ApplySecondaryFormat(DateEdit edit) { tcb(edit); }
    public static void ApplyAlternateFormat(DateEdit edit) { tcb(edit); }
    public static void FormatDateEdit(DateEdit edit) { tcb(edit); }
    public static void SetupDateEdit(DateEdit edit) { tcb(edit); }
    public static void ApplyTextFormat(DateEdit edit) { tcb(edit); }
    /// <summary>
    /// These six names all lock the date. FormatAmount and ApplyAmountFormat on a DateEdit do
    /// nothing but set ReadOnly.
    /// </summary>
    public static void SetReadOnlyStyle(DateEdit edit) { tca(edit); }
    public static void ConfigureDateEdit(DateEdit edit) { tca(edit); }
    public static void FormatAmount(DateEdit edit) { tca(edit); }
    public static void ApplyDefaultFormat(DateEdit edit) { tca(edit); }
    public static void ApplyStandardFormat(DateEdit edit) { tca(edit); }
    public static void ApplyAmountFormat(DateEdit edit) { tca(edit); }

    // ---- combos ----
    /// <summary>Fills a combo with the twelve month names (see aat/tcb for the name of a month).</summary>
    public static void tca(ComboBoxEdit combo)
    {
        // Clearing first means a second call still leaves exactly twelve entries instead of
        // twenty-four.
        combo.Properties.Items.Clear();
        // The names come from the current culture. Month 1 is that culture's first month name, and
        // ypy turns such a name back into its number.
        for (int month = 1; month <= 12; month++) combo.Properties.Items.Add(MonthName(month));
    }
    /// <summary>
    /// Another name for the month fill, with the same twelve entries.
    /// </summary>
    public static void aas(ComboBoxEdit combo) { tca(combo); }
    /// <summary>Fills a pick-only combo with the comma-separated entries of a list and selects the first.</summary>
    public static void tca(ComboBoxEdit combo, string list)
    {
        // The combo is made pick-only before it is filled, so the user can only choose one of the
        // entries.
        tce(combo);
        combo.Properties.Items.Clear();
        // Each entry is trimmed, so "Cash, Credit" gives "Cash" and "Credit". An empty list string
        // still yields one entry, the empty string.
        foreach (string entry in list.Split(',')) combo.Properties.Items.Add(entry.Trim());
        // Split always returns at least one element, so index 0 always exists. A null list throws
        // at Split before this point.
        combo.SelectedIndex = 0;
    }
    /// <summary>The combo offers its entries only; nothing else can be typed.</summary>
    public static void tce(ComboBoxEdit combo) { combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor; }
    /// <summary>
    /// Only makes the combo pick-only; its items stay as they are.
    /// </summary>
    public static void SetupComboBox(ComboBoxEdit combo) { tce(combo); }

    // ---- report grids ----
    /// <summary>Adds a read-only column to a report grid; formatType 1 shows numbers, 2 dates.</summary>
    public static void aas(GridView view, string caption, string fieldName, string columnName, int width, bool fixedWidth, string format, bool visible, int formatType)
    {
        // A new column is created on every call, so calling twice with the same fieldName shows
        // that field twice.
        GridColumn column = new GridColumn();
        column.Caption = caption;
        column.FieldName = fieldName;
        column.Name = columnName;
        column.Width = width;
        column.OptionsColumn.FixedWidth = fixedWidth;
        // Report columns cannot be edited, whatever the view allows.
        column.OptionsColumn.AllowEdit = false;
        // The formatType code chooses the kind: 1 gives Numeric, 2 gives DateTime, and any other
        // number, for example 0 or 3, gives None.
        column.DisplayFormat.FormatType = formatType == 1 ? FormatType.Numeric : formatType == 2 ? FormatType.DateTime : FormatType.None;
        // The format string is read according to the kind chosen above. For example, "n2" suits
        // formatType 1 and "d" suits formatType 2.
        column.DisplayFormat.FormatString = format;
        column.Visible = visible;
        // Adding the column to the view's Columns is what makes it part of the grid. Width,
        // caption and visibility take effect from then on.
        view.Columns.AddRange(new GridColumn[] { column });
    }
}
