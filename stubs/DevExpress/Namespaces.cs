// Stand-in for DevExpress, built on Windows Forms: namespaces that the program imports with `using`
// but of which it uses no type (grid views other than GridView, tree list, reports, printing). Each
// holds one empty internal type so that the `using` compiles; none of their features (banded or
// layout views, tree list, report rendering or designer, printing) is provided.
namespace DevExpress.XtraGrid.Repository { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Layout { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal class Placeholder { } }
namespace DevExpress.XtraTreeList { internal class Placeholder { } }
namespace DevExpress.XtraTreeList.Nodes { internal class Placeholder { } }
namespace DevExpress.XtraTreeList.Columns { internal class Placeholder { } }
namespace DevExpress.XtraReports { internal class Placeholder { } }
namespace DevExpress.XtraReports.UI { internal class Placeholder { } }
namespace DevExpress.XtraReports.UserDesigner { internal class Placeholder { } }
namespace DevExpress.XtraPrinting { internal class Placeholder { } }
