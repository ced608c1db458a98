// Stand-in for DevExpress.XtraGrid, built on Windows Forms: GridControl is a DataGridView that shows
// and edits its DataSource (a DataTable or DataView) through its MainView (a GridView), which fills
// the DataGridView's rows itself (see XtraGrid.Views.Base.cs). No grouping, filtering, sorting by
// header, printing or export; the look is that of the plain DataGridView.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        /// <summary>Handle of the row being added (negative, as the callers test with "< 0").</summary>
        internal const int NewItemRowHandle = -2147483647;
        internal const int InvalidRowHandle = -2147483648;
        BaseView mainView;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = false;
            RowHeadersWidth = 24;
        }

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null && value.GridControl != this) value.GridControl = this; }
        }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        object dataSource;

        /// <summary>The rows shown; the view reads and writes them (the DataGridView is not bound).</summary>
        public new object DataSource
        {
            get => dataSource;
            set { dataSource = value; (mainView as ColumnView)?.SetData(value); }
        }

        /// <summary>A value the cell cannot take (e.g. text in a number column) is refused and the
        /// editor stays open, instead of the DataGridView's default dialog.</summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            base.OnDataError(false, e);
        }
    }
}
