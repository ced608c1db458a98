// Stand-in for DevExpress (DevExpress.Data namespaces), built on Windows Forms / System.ComponentModel.
// Only the names the program uses are here.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>Raised when the set of selected rows changes; Action/ControllerRow tell what changed.</summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Filtering
{
    // Imported by the program with no type used.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.Data.Linq
{
    // Imported by the program with no type used.
    internal static class NamespacePlaceholder { }
}
