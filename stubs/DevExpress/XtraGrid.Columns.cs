// Stand-in for DevExpress.XtraGrid.Columns, built on Windows Forms: a GridColumn describes one
// DataGridViewColumn of the grid (field, caption, width, visibility, read-only, editor kind); its
// appearance and display format are applied when the grid formats a cell.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Holds a grid column's settings as plain properties, and most setters, including those of
    /// OptionsColumn and the header appearance, report the change to the owning view through
    /// ColumnChanged. The collection attaches each added column to its view and detaches each
    /// removed one, then tells the view with a null column. Its string indexer gives the first
    /// column with that field name, or null.
    /// </summary>
    public class GridColumn : Component
    {
        string caption = "", fieldName = "";
        bool visible, readOnly;
        int visibleIndex = -1, width = 75;
        RepositoryItem columnEdit;
        internal ColumnView View;
        internal DataGridViewColumn Column;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn { Changed = Changed };
            AppearanceHeader.Changed += (s, e) => Changed();
        }

        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        internal bool IsReadOnly => readOnly || OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit || (columnEdit != null && columnEdit.ReadOnly);

        void Changed() => View?.ColumnChanged(this);
    }

    public class OptionsColumn
    {
        bool allowEdit = true, readOnly;
        DefaultBoolean allowSort = DefaultBoolean.Default;
        internal System.Action Changed;
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Changed?.Invoke(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowSort { get => allowSort; set { allowSort = value; Changed?.Invoke(); } }
        public bool AllowFocus { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        /// <summary>Keeps the column's width when the grid sizes its columns (the grid here never does).</summary>
        public bool FixedWidth { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        /// <summary>The column bound to the given field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { foreach (GridColumn c in this) if (c.FieldName == fieldName) return c; return null; }
        }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.ColumnChanged(null);
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.ColumnChanged(null);
        }
    }
}
