// Stand-in for DevExpress.XtraTab, built on Windows Forms: XtraTabControl is a TabControl and
// XtraTabPage a TabPage; a page with PageVisible false is taken out of its TabControl and put back
// at its place when it is made visible again.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }
    }

    public class XtraTabPage : TabPage
    {
        TabControl owner;
        int index;

        public bool PageVisible
        {
            get => owner == null;
            set
            {
                if (value && owner != null)
                {
                    owner.TabPages.Insert(Math.Min(index, owner.TabPages.Count), this);
                    owner = null;
                }
                else if (!value && owner == null && Parent is TabControl t)
                {
                    owner = t;
                    index = t.TabPages.IndexOf(this);
                    t.TabPages.Remove(this);
                }
            }
        }
    }

    public class TabPageChangedEventArgs : EventArgs { }
}
