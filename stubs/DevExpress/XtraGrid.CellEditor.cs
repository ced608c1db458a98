// Stand-in for DevExpress (XtraGrid in-place editors), built on Windows Forms: a cell of a column
// whose ColumnEdit is a repository item (combo box, look-up, date, spin...) is edited with the
// editor that the item makes (RepositoryItem.CreateEditor), placed over the cell. Enter, Tab or
// leaving the editor posts its value to the cell; Escape drops it.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    internal class CellEditor
    {
        readonly ColumnView view;
        readonly GridControl grid;
        RepositoryItem item;
        BaseEdit editor;
        GridColumn column;
        int row;
        bool opening, closing;

        internal CellEditor(ColumnView view, GridControl grid) { this.view = view; this.grid = grid; }

        bool IsOpen => editor != null && editor.Visible;

        internal void Open(int rowIndex, GridColumn c, object value)
        {
            Close(true);
            if (c.ColumnEdit != item)
            {
                editor?.Dispose();
                item = c.ColumnEdit;
                editor = item.CreateEditor();
                editor.Visible = false;
                editor.EditValueChanged += (s, e) => { if (!opening) view.OnEditorValueChanging(editor.EditValue); };
                editor.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Escape) { Close(false); grid.Focus(); }
                    else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab) { Close(true); grid.Focus(); }
                };
                editor.Leave += (s, e) => Close(true);
                grid.Controls.Add(editor);
            }
            row = rowIndex;
            column = c;
            opening = true;
            editor.EditValue = value is System.DBNull ? null : value;
            opening = false;
            editor.Bounds = grid.GetCellDisplayRectangle(c.Column.Index, rowIndex, false);
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();
        }

        /// <summary>Hides the editor, first posting its value if asked (a refused value keeps it open).</summary>
        internal void Close(bool post)
        {
            if (!IsOpen || closing) return;
            closing = true;
            try
            {
                if (post && !view.PostEditor(row, column, editor.EditValue)) return;
                editor.Visible = false;
            }
            finally { closing = false; }
        }
    }
}
