// Stand-in for DevExpress.XtraBars, built on Windows Forms. The program only declares these items
// (its ribbon is built by hidden dispatched code), so they are plain components with no members.
using System;
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : Component { }
    public class BarSubItem : Component { }
    public class BarStaticItem : Component { }
    public class BarEditItem : Component { }
    public class BarButtonGroup : Component { }
    public class ItemClickEventArgs : EventArgs { }
}
