// Stand-in for DevExpress.XtraBars.Ribbon, built on Windows Forms: RibbonForm is a Form; the ribbon
// parts are declared only (the program builds its ribbon in hidden dispatched code), so they are
// plain controls and components with no members and draw no ribbon.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : Form { }
    public class RibbonControl : Control { }
    public class RibbonStatusBar : Control { }
    public class RibbonPage : Component { }
    public class RibbonPageGroup : Component { }
    public class ApplicationMenu : Component { }
}
