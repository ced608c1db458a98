// Stand-in for DevExpress (DevExpress.Accessibility), built on Windows Forms accessibility.
// An editor's accessible object; the editor hands it to WinForms from CreateAccessibilityInstance.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Accessibility
{
    public class BaseAccessible : AccessibleObject
    {
        /// <summary>The editor this object describes (set by the editor).</summary>
        internal BaseEdit Owner { get; set; }

        public override AccessibleStates State { get { return GetState(); } }
        public override string Name { get { return Owner?.AccessibleName ?? Owner?.Name; } }
        public override AccessibleObject Parent { get { return Owner?.Parent?.AccessibilityObject; } }
        public override Rectangle Bounds { get { return Owner == null ? Rectangle.Empty : Owner.RectangleToScreen(Owner.ClientRectangle); } }

        protected virtual AccessibleStates GetState()
        {
            if (Owner == null) return AccessibleStates.None;
            AccessibleStates state = Owner.Enabled ? AccessibleStates.Focusable : AccessibleStates.Unavailable;
            if (!Owner.Visible) state |= AccessibleStates.Invisible;
            if (Owner.ContainsFocus) state |= AccessibleStates.Focused;
            return state;
        }
    }

    /// <summary>Accessible object of a text editor: its value is the text, ReadOnly comes from the settings item.</summary>
    public class TextAccessible : BaseAccessible
    {
        public TextAccessible(RepositoryItem item) { Item = item; }

        public RepositoryItem Item { get; }
        public BaseEdit Edit { get { return Owner; } }

        public override AccessibleRole Role { get { return AccessibleRole.Text; } }
        public override string Value { get { return Owner?.Text; } set { if (Owner != null) Owner.Text = value; } }

        protected AccessibleStates UpdateReadonlyState(AccessibleStates state)
        {
            return Item != null && Item.ReadOnly ? state | AccessibleStates.ReadOnly : state;
        }
    }
}
