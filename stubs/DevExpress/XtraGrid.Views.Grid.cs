// Stand-in for DevExpress.XtraGrid.Views.Grid, built on Windows Forms: GridView is the ColumnView
// of a GridControl (a DataGridView) with its view, selection and navigation options mapped onto the
// DataGridView. It shows no menu of its own: PopupMenuShowing is raised on a right click, and
// nothing is shown after it. Print options and appearances are kept but nothing is printed.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        DrawFocusRectStyle focusRectStyle = DrawFocusRectStyle.CellFocus;

        public GridView()
        {
            OptionsView = new GridOptionsView { Changed = RequestRebuild };
            OptionsSelection = new GridOptionsSelection { Changed = ApplyOptions };
            OptionsNavigation = new GridOptionsNavigation { Changed = ApplyOptions };
        }

        public GridOptionsView OptionsView { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsNavigation OptionsNavigation { get; }
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridViewPrintAppearances AppearancePrint { get; } = new GridViewPrintAppearances();
        /// <summary>
        /// Here RowFocus switches the DataGridView to full-row selection, and this code draws no
        /// focus rectangle of its own. In DevExpress the option only sets how the focus rectangle
        /// is drawn.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get => focusRectStyle; set { focusRectStyle = value; ApplyOptions(); } }

        public event InitNewRowEventHandler InitNewRow;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        internal override bool MultiSelect => OptionsSelection.MultiSelect;
        internal override bool ShowNewItemRow => OptionsView.NewItemRowPosition != NewItemRowPosition.None;

        internal override void ApplyOptions()
        {
            GridControl g = GridControl;
            if (g == null || Initializing) return;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.SelectionMode = focusRectStyle == DrawFocusRectStyle.RowFocus
                || OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect
                ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            g.StandardTab = !OptionsNavigation.UseTabKey;
        }

        internal override void Attach(GridControl g)
        {
            base.Attach(g);
            g.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right) PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs());
            };
        }

        internal override void OnNewRow(int rowHandle) => InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle));

        /// <summary>
        /// Raised only when an edit begins, and its arguments have no RepositoryItem, so a handler
        /// cannot pick the cell's editor as it can in DevExpress.
        /// </summary>
        internal override void OnBeginEdit(int rowHandle, GridColumn column)
        {
            if (column != null)
                CustomRowCellEdit?.Invoke(this, new CustomRowCellEditEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column)));
        }

        internal override void OnCustomDraw(RowCellCustomDrawEventArgs e) => CustomDrawCell?.Invoke(this, e);
    }

    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    public class GridOptionsView
    {
        NewItemRowPosition newItemRowPosition = NewItemRowPosition.None;
        internal Action Changed;
        public NewItemRowPosition NewItemRowPosition { get => newItemRowPosition; set { newItemRowPosition = value; Changed?.Invoke(); } }
        /// <summary>
        /// Kept but never read here. In DevExpress it shows or hides the group panel above the
        /// rows.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        bool multiSelect;
        GridMultiSelectMode multiSelectMode;
        internal Action Changed;
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Changed?.Invoke(); } }
        public GridMultiSelectMode MultiSelectMode { get => multiSelectMode; set { multiSelectMode = value; Changed?.Invoke(); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        bool useTabKey = true;
        internal Action Changed;
        public bool UseTabKey { get => useTabKey; set { useTabKey = value; Changed?.Invoke(); } }
        public bool AutoMoveRowFocus { get; set; }
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
    }

    public class GridViewPrintAppearances
    {
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, object cellValue) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public bool Allow { get; set; } = true;
    }
}
