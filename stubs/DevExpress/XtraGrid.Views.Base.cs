// Stand-in for DevExpress.XtraGrid.Views.Base, built on Windows Forms. A ColumnView works on the
// DataGridView of its GridControl, which it fills itself (unbound): a DataGridViewColumn per
// GridColumn (shown if Visible) and a row per row of the DataSource (a DataTable's DefaultView or a DataView),
// plus, when the view shows a new item row, an empty last row for adding. Row handles are the row
// indexes; the new item row has a negative handle. A cell edit is written to the DataRow at once;
// a row being added is a detached DataRow that is added to its table when the row is left and
// ValidateRow accepts it; Escape drops it (edits of other rows are not undone). Events are raised
// from the DataGridView's own events. Not done: sorting, grouping, filtering. (The DataGridView is
// not data-bound because Mono's bound new row and row validation do not work.)
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        internal bool Initializing;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => grid;
            set
            {
                if (grid == value) return;
                grid = value;
                if (value == null) return;
                if (value.MainView == null) value.MainView = this;
                Attach(value);
            }
        }

        internal virtual void Attach(GridControl g) { }
        internal virtual void Refresh() { }

        public void BeginInit() { Initializing = true; }
        public void EndInit() { Initializing = false; Refresh(); }
    }

    public class ColumnView : BaseView
    {
        DataView data;
        DataRow newRow;                 // the row being added, not yet in its table
        int modifiedRow = -1;           // grid row index with changes not yet validated
        int lastIndex = -1, lastRowHandle = GridControl.InvalidRowHandle;
        GridColumn lastColumn;
        bool updating, rebuildPending, hasParsedValue;
        object parsedValue;
        CellEditor cellEditor;

        public ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowObjectEventHandler RowUpdated;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event KeyEventHandler KeyDown;

        internal virtual bool MultiSelect => false;
        internal virtual bool ShowNewItemRow => false;

        // ---- rows and handles ----

        int DataCount => data?.Count ?? 0;
        int NewItemIndex => data != null && ShowNewItemRow ? data.Count : -1;

        int ToHandle(int index) =>
            index >= 0 && index < DataCount ? index
            : index >= 0 && index == NewItemIndex ? GridControl.NewItemRowHandle : GridControl.InvalidRowHandle;

        int ToIndex(int handle) =>
            handle == GridControl.NewItemRowHandle ? NewItemIndex : handle >= 0 && handle < DataCount ? handle : -1;

        DataRow RowOf(int handle) =>
            handle == GridControl.NewItemRowHandle ? newRow : handle >= 0 && handle < DataCount ? data[handle].Row : null;

        public int RowCount => DataCount;

        public int FocusedRowHandle
        {
            get => ToHandle(GridControl?.CurrentCell?.RowIndex ?? -1);
            set
            {
                int i = ToIndex(value);
                int c = GridControl?.CurrentCell?.ColumnIndex ?? GridControl?.Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index ?? -1;
                if (i >= 0 && c >= 0) GridControl.CurrentCell = GridControl.Rows[i].Cells[c];
            }
        }

        public GridColumn FocusedColumn => ColumnOf(GridControl?.CurrentCell?.ColumnIndex ?? -1);

        GridColumn ColumnOf(int index) =>
            index < 0 || GridControl == null || index >= GridControl.Columns.Count ? null : GridControl.Columns[index].Tag as GridColumn;

        public object GetRowCellValue(int rowHandle, GridColumn column) =>
            column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRow row = RowOf(rowHandle);
            return row != null && row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
        }

        /// <summary>Writes the value to the data row and raises CellValueChanged for its column.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            if (rowHandle == GridControl.NewItemRowHandle && newRow == null && data != null) newRow = data.Table.NewRow();
            DataRow row = RowOf(rowHandle);
            if (row == null || !row.Table.Columns.Contains(fieldName)) return;
            updating = true;
            try { row[fieldName] = value ?? DBNull.Value; }
            finally { updating = false; }
            int i = ToIndex(rowHandle);
            FillRow(i);
            if (i >= 0 && i == GridControl.CurrentCell?.RowIndex) modifiedRow = i;
            GridColumn column = Columns[fieldName];
            if (column != null) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public int[] GetSelectedRows()
        {
            if (GridControl == null) return new int[0];
            if (!MultiSelect)
            {
                int h = FocusedRowHandle;
                return h == GridControl.InvalidRowHandle ? new int[0] : new[] { h };
            }
            return GridControl.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)
                .Distinct().OrderBy(i => i).Select(ToHandle).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            int i = ToIndex(rowHandle);
            if (i >= 0) foreach (DataGridViewCell c in GridControl.Rows[i].Cells) c.Selected = true;
        }

        public void ClearSelection() => GridControl?.ClearSelection();

        /// <summary>Deletes the row from its table (a row being added is dropped).</summary>
        public void DeleteRow(int rowHandle)
        {
            int i = ToIndex(rowHandle);
            if (i < 0) return;
            if (GridControl.IsCurrentCellInEditMode && GridControl.CurrentCell.RowIndex == i) GridControl.CancelEdit();
            if (modifiedRow == i) modifiedRow = -1;
            if (rowHandle == GridControl.NewItemRowHandle) { newRow = null; FillRow(i); }
            else data[i].Delete();
        }

        public void DeleteSelectedRows()
        {
            foreach (int h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h);
        }

        public void RefreshData() => RequestRebuild();

        /// <summary>Shows the error on the focused row's cell of the column (on the row if null).</summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            DataGridViewCell cell = GridControl?.CurrentCell;
            if (cell == null) return;
            DataGridViewRow row = GridControl.Rows[cell.RowIndex];
            if (column?.Column == null) row.ErrorText = errorText;
            else row.Cells[column.Column.Index].ErrorText = errorText;
        }

        // ---- data source, columns and rows of the DataGridView ----

        internal void SetData(object source)
        {
            if (data != null) data.ListChanged -= OnListChanged;
            data = source as DataView ?? (source as DataTable)?.DefaultView;
            newRow = null;
            modifiedRow = -1;
            if (data != null)
            {
                data.ListChanged += OnListChanged;
                updating = Columns.Count == 0;
                if (updating)
                    foreach (DataColumn dc in data.Table.Columns)
                        Columns.Add(new GridColumn { FieldName = dc.ColumnName, Caption = dc.ColumnName, VisibleIndex = dc.Ordinal });
                updating = false;
            }
            SyncColumns();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged) RequestRebuild();
            else if (!updating) FillRow(e.NewIndex);
        }

        internal void ColumnChanged(GridColumn c)
        {
            if (Initializing || GridControl == null || updating) return;
            if (c?.Column != null && c.Column.Name == c.FieldName && c.Column.CellTemplate.GetType() == NewCell(c).GetType())
                Apply(c);
            else
                SyncColumns();
        }

        internal override void Refresh() { SyncColumns(); ApplyOptions(); }

        /// <summary>Makes the DataGridView's columns from Columns, then its rows.</summary>
        internal void SyncColumns()
        {
            GridControl g = GridControl;
            if (g == null || Initializing) return;
            updating = true;
            try
            {
                g.AutoGenerateColumns = false;
                foreach (GridColumn c in Columns) c.Column = null;
                g.Columns.Clear();
                foreach (GridColumn c in Columns.OrderBy(c => c.Visible && c.VisibleIndex >= 0 ? c.VisibleIndex : int.MaxValue))
                {
                    var d = new DataGridViewColumn(NewCell(c));
                    d.Name = c.FieldName;
                    d.Tag = c;
                    if (data != null && data.Table.Columns.Contains(c.FieldName)) d.ValueType = data.Table.Columns[c.FieldName].DataType;
                    c.Column = d;
                    g.Columns.Add(d);
                    Apply(c);
                }
            }
            finally { updating = false; }
            Rebuild();
        }

        static DataGridViewCell NewCell(GridColumn c) =>
            c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxCell() : (DataGridViewCell)new DataGridViewTextBoxCell();

        /// <summary>Cells edited with the repository item's own editor (see XtraGrid.CellEditor.cs).</summary>
        static bool UsesItemEditor(GridColumn c) =>
            c.ColumnEdit != null && !(c.ColumnEdit is RepositoryItemCheckEdit) && c.ColumnEdit.GetType() != typeof(RepositoryItemTextEdit);

        static void Apply(GridColumn c)
        {
            DataGridViewColumn d = c.Column;
            d.HeaderText = c.Caption;
            d.Visible = c.Visible;
            if (c.Width > 0) d.Width = c.Width;
            d.ReadOnly = c.IsReadOnly;
            d.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (c.AppearanceHeader.Options.UseTextOptions) d.HeaderCell.Style.Alignment = Align(c.AppearanceHeader.TextOptions.HAlignment);
        }

        static DataGridViewContentAlignment Align(HorzAlignment a) =>
            a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
            : a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;

        internal void RequestRebuild()
        {
            if (rebuildPending) return;
            if (GridControl == null || !GridControl.IsHandleCreated) { Rebuild(); return; }
            rebuildPending = true;
            GridControl.BeginInvoke(new Action(Rebuild));
        }

        /// <summary>Fills the rows again from the data, keeping the focused cell where it was.</summary>
        internal void Rebuild()
        {
            rebuildPending = false;
            GridControl g = GridControl;
            if (g == null || Initializing) return;
            updating = true;
            try
            {
                int r = g.CurrentCell?.RowIndex ?? -1, c = g.CurrentCell?.ColumnIndex ?? -1;
                g.Rows.Clear();
                int n = g.Columns.Count == 0 ? 0 : DataCount + (NewItemIndex >= 0 ? 1 : 0);
                for (int i = 0; i < n; i++) g.Rows.Add(Values(i));
                if (r >= n) r = n - 1;
                if (r >= 0 && c >= 0 && g.Columns[c].Visible) g.CurrentCell = g.Rows[r].Cells[c];
            }
            finally { updating = false; }
            lastIndex = g.CurrentCell?.RowIndex ?? -1;
            OnFocusChanged();
        }

        object[] Values(int index)
        {
            DataRow row = RowOf(ToHandle(index));
            var values = new object[GridControl.Columns.Count];
            for (int c = 0; c < values.Length; c++)
            {
                string f = GridControl.Columns[c].Name;
                values[c] = row != null && row.Table.Columns.Contains(f) ? row[f] : null;
            }
            return values;
        }

        void FillRow(int index)
        {
            GridControl g = GridControl;
            if (g == null || index < 0 || index >= g.Rows.Count) return;
            bool was = updating;
            updating = true;
            try
            {
                object[] values = Values(index);
                for (int c = 0; c < values.Length; c++)
                    if (!(g.IsCurrentCellInEditMode && g.CurrentCell.RowIndex == index && g.CurrentCell.ColumnIndex == c))
                        g.Rows[index].Cells[c].Value = values[c];
            }
            finally { updating = was; }
        }

        internal virtual void ApplyOptions() { }

        // ---- events from the DataGridView ----

        internal override void Attach(GridControl g)
        {
            cellEditor = new CellEditor(this, g);
            SetData(g.DataSource);
            ApplyOptions();
            g.CurrentCellChanged += (s, e) => { if (!updating) OnCurrentCellChanged(); };
            g.SelectionChanged += (s, e) => { if (!updating) SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs()); };
            g.KeyDown += (s, e) =>
            {
                KeyDown?.Invoke(this, e);
                // Escape drops the row being added.
                if (e.KeyCode == Keys.Escape && !g.IsCurrentCellInEditMode && FocusedRowHandle == GridControl.NewItemRowHandle) DeleteRow(FocusedRowHandle);
            };
            g.CellBeginEdit += (s, e) =>
            {
                int h = ToHandle(e.RowIndex);
                if (h == GridControl.NewItemRowHandle && newRow == null)
                {
                    newRow = data.Table.NewRow();
                    modifiedRow = e.RowIndex;
                    OnNewRow(h);
                }
                GridColumn c = ColumnOf(e.ColumnIndex);
                if (c == null) return;
                OnBeginEdit(h, c);
                if (!UsesItemEditor(c)) return;
                e.Cancel = true;
                cellEditor.Open(e.RowIndex, c, GetRowCellValue(h, c));
            };
            g.Scroll += (s, e) => cellEditor.Close(true);
            g.EditingControlShowing += (s, e) =>
            {
                e.Control.TextChanged -= OnEditorTextChanged;
                e.Control.TextChanged += OnEditorTextChanged;
            };
            g.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (g.CurrentCell is DataGridViewCheckBoxCell && g.IsCurrentCellDirty) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            g.CellValidating += (s, e) =>
            {
                if (!g.IsCurrentCellInEditMode || Equals(Convert.ToString(e.FormattedValue), Convert.ToString(g.CurrentCell.FormattedValue))) return;
                var a = Validate(e.RowIndex, e.ColumnIndex, e.FormattedValue);
                if (!a.Valid) e.Cancel = true;
                else if (!Equals(a.Value, e.FormattedValue)) { parsedValue = a.Value; hasParsedValue = true; }
            };
            g.CellParsing += (s, e) =>
            {
                g.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "";
                if (hasParsedValue) { e.Value = parsedValue ?? DBNull.Value; hasParsedValue = false; }
                else if (e.Value is string t && e.DesiredType != null && e.DesiredType != typeof(string))
                {
                    if (t.Trim().Length == 0) e.Value = DBNull.Value;
                    else if (e.DesiredType.IsPrimitive || e.DesiredType == typeof(decimal))
                        e.Value = decimal.TryParse(t, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal d) ? Convert.ChangeType(d, e.DesiredType) : (object)t;
                    else return;
                }
                else return;
                e.ParsingApplied = true;
            };
            g.CellValueChanged += (s, e) =>
            {
                GridColumn c = ColumnOf(e.ColumnIndex);
                if (!updating && e.RowIndex >= 0 && c != null) WriteCell(e.RowIndex, c, g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            };
            g.Leave += (s, e) =>
            {
                if (g.CurrentCell == null) return;
                g.EndEdit();
                EndRow(g.CurrentCell.RowIndex);
            };
            g.CellFormatting += (s, e) => OnFormatting(e);
        }

        BaseContainerValidateEditorEventArgs Validate(int rowIndex, int columnIndex, object value)
        {
            var a = new BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor?.Invoke(this, a);
            GridControl.Rows[rowIndex].Cells[columnIndex].ErrorText = a.Valid ? "" : a.ErrorText;
            return a;
        }

        /// <summary>Posts the value of an item's editor to the cell; false if ValidatingEditor refused it.</summary>
        internal bool PostEditor(int rowIndex, GridColumn c, object value)
        {
            if (rowIndex >= GridControl.Rows.Count || c.Column == null) return true;
            object old = GetRowCellValue(ToHandle(rowIndex), c);
            if (Equals(value, old is DBNull ? null : old)) return true;
            var a = Validate(rowIndex, c.Column.Index, value);
            if (a.Valid) WriteCell(rowIndex, c, a.Value);
            return a.Valid;
        }

        /// <summary>Writes an edited cell to its data row (a new item row gets its row made) and
        /// raises CellValueChanged.</summary>
        void WriteCell(int index, GridColumn c, object value)
        {
            int h = ToHandle(index);
            if (h == GridControl.NewItemRowHandle && newRow == null) newRow = data.Table.NewRow();
            DataRow row = RowOf(h);
            if (row != null && row.Table.Columns.Contains(c.FieldName))
            {
                updating = true;
                try { row[c.FieldName] = value ?? DBNull.Value; }
                finally { updating = false; }
                FillRow(index);
            }
            modifiedRow = index;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(h, c, value));
        }

        /// <summary>On leaving a changed row, validates it; if refused, goes back to it.</summary>
        void OnCurrentCellChanged()
        {
            GridControl g = GridControl;
            int i = g.CurrentCell?.RowIndex ?? -1, prev = lastIndex;
            lastIndex = i;
            if (i != prev && prev >= 0 && !EndRow(prev))
            {
                int c = g.CurrentCell?.ColumnIndex ?? 0;
                g.BeginInvoke(new Action(() => { if (prev < g.Rows.Count) g.CurrentCell = g.Rows[prev].Cells[c]; }));
                return;
            }
            OnFocusChanged();
        }

        void OnEditorTextChanged(object sender, EventArgs e)
        {
            if (GridControl.EditingControl == sender) OnEditorValueChanging(((Control)sender).Text);
        }

        internal void OnEditorValueChanging(object value)
        {
            if (FocusedColumn != null) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(FocusedRowHandle, FocusedColumn, value));
        }

        /// <summary>Validates the changed row being left and posts it (adds a new row to its table);
        /// false if ValidateRow refused it.</summary>
        bool EndRow(int index)
        {
            if (index != modifiedRow || index < 0) return true;
            int h = ToHandle(index);
            var a = new ValidateRowEventArgs(h);
            ValidateRow?.Invoke(this, a);
            if (!a.Valid)
            {
                var x = new InvalidRowExceptionEventArgs(a.ErrorText);
                InvalidRowException?.Invoke(this, x);
                // Here only DisplayError has any effect: it shows a plain OK box and the row keeps
                // focus. DevExpress instead asks whether to correct the value, and its
                // ThrowException mode throws, which this stub never does.
                if (x.ExceptionMode == ExceptionMode.DisplayError) MessageBox.Show(x.ErrorText, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            modifiedRow = -1;
            DataRow row = RowOf(h);
            if (h == GridControl.NewItemRowHandle && newRow != null)
            {
                newRow = null;
                updating = true;
                try { row.Table.Rows.Add(row); }
                finally { updating = false; }
                RequestRebuild();
                for (int i = 0; i < DataCount; i++) if (data[i].Row == row) h = i;
            }
            RowUpdated?.Invoke(this, new RowObjectEventArgs(h));
            return true;
        }

        void OnFocusChanged()
        {
            int h = FocusedRowHandle;
            GridColumn c = FocusedColumn;
            if (h != lastRowHandle)
            {
                lastRowHandle = h;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(h));
            }
            if (c != lastColumn)
            {
                lastColumn = c;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(c));
            }
        }

        internal virtual void OnBeginEdit(int rowHandle, GridColumn column) { }
        internal virtual void OnNewRow(int rowHandle) { }
        internal virtual void OnCustomDraw(RowCellCustomDrawEventArgs e) { }

        void OnFormatting(DataGridViewCellFormattingEventArgs e)
        {
            GridColumn c = ColumnOf(e.ColumnIndex);
            if (c == null || e.RowIndex < 0) return;
            var a = new RowCellCustomDrawEventArgs(ToHandle(e.RowIndex), c, e.Value);
            OnCustomDraw(a);
            AppearanceObject ap = c.AppearanceCell;
            if (ap.Options.UseBackColor) e.CellStyle.BackColor = ap.BackColor;
            if (ap.Options.UseForeColor) e.CellStyle.ForeColor = ap.ForeColor;
            if (ap.Options.UseTextOptions && ap.TextOptions.HAlignment != HorzAlignment.Default) e.CellStyle.Alignment = Align(ap.TextOptions.HAlignment);
            if (a.Appearance.BackColor != Color.Empty) e.CellStyle.BackColor = a.Appearance.BackColor;
            if (a.Appearance.ForeColor != Color.Empty) e.CellStyle.ForeColor = a.Appearance.ForeColor;
            if (e.Value is bool) return;
            if (c.DisplayFormat.FormatType != FormatType.None) e.Value = c.DisplayFormat.GetDisplayText(e.Value);
            else if (c.ColumnEdit != null) e.Value = c.ColumnEdit.GetDisplayText(e.Value);
            else return;
            e.FormattingApplied = true;
        }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries only the newly focused handle. DevExpress's arguments also give
        /// PrevFocusedRowHandle, which this stub lacks.
        /// </summary>
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries only the new column. DevExpress's arguments also give PrevFocusedColumn, which
        /// this stub lacks.
        /// </summary>
        public FocusedColumnChangedEventArgs(GridColumn focusedColumn) { FocusedColumn = focusedColumn; }
        public GridColumn FocusedColumn { get; }
    }

    /// <summary>
    /// Only the handle is passed here, so ValidateRow and RowUpdated handlers must read values
    /// through GetRowCellValue. DevExpress's arguments also carry the row object as Row.
    /// </summary>
    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle) : base(rowHandle) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText) { ErrorText = errorText; }
        public string ErrorText { get; set; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }

    /// <summary>
    /// Raised from the DataGridView's CellFormatting, and only the back and fore colours set on
    /// Appearance reach the cell style. DevExpress's arguments also give Graphics, Bounds and
    /// Handled for drawing the cell by hand, which this stub lacks.
    /// </summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
