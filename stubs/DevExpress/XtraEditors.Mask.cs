// Stand-in for DevExpress (DevExpress.XtraEditors.Mask), built on Windows Forms.
using System;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime }

    /// <summary>Input mask of a text editor: a Numeric mask lets only a number be typed.</summary>
    public class MaskProperties
    {
        private MaskType maskType;
        private string editMask = string.Empty;
        public event EventHandler Changed;
        public MaskType MaskType { get { return maskType; } set { maskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string EditMask { get { return editMask; } set { editMask = value ?? string.Empty; Changed?.Invoke(this, EventArgs.Empty); } }
    }
}
