// Stand-in for DevExpress.XtraTabbedMdi, built on Windows Forms. The program only declares the
// manager (its set-up is hidden dispatched code), so it is a plain component: MDI children show as
// ordinary MDI windows, without tabs.
using System.ComponentModel;

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component { }
}
