// Stand-in for DevExpress (DevExpress.XtraEditors.Controls), built on Windows Forms.
// Enums, item classes, item collections and event arguments used by the editors.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// DevExpress's BorderStyles also has values such as Flat, HotFlat, UltraFlat, Style3D and
    /// Office2003; this stub has only these three.
    /// </summary>
    public enum BorderStyles { Default, NoBorder, Simple }
    /// <summary>
    /// DevExpress defines many more predefined button kinds, such as Close, OK, Plus, Minus, Search
    /// and Clear; this stub has only Glyph, Combo and Ellipsis.
    /// </summary>
    public enum ButtonPredefines { Glyph, Combo, Ellipsis }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
    /// <summary>
    /// DevExpress's PictureSizeMode also has Squeeze, StretchHorizontal and StretchVertical, which
    /// this stub does not have.
    /// </summary>
    public enum PictureSizeMode { Clip, Stretch, Zoom }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    /// <summary>A collection that tells its owner when it changes.</summary>
    public abstract class NotifyingCollectionBase : CollectionBase
    {
        protected int updating;
        public event EventHandler CollectionChanged;
        protected void OnChanged() { if (updating == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { OnChanged(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
        protected override void OnClearComplete() { OnChanged(); }
    }

    public class NotifyingCollection<T> : NotifyingCollectionBase
    {
        public T this[int index] { get { return (T)List[index]; } set { List[index] = value; } }
        public int Add(T item) { return List.Add(item); }
        public void AddRange(T[] items)
        {
            updating++;
            try { foreach (T item in items) List.Add(item); }
            finally { updating--; }
            OnChanged();
        }
        public int IndexOf(T item) { return List.IndexOf(item); }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton> { }

    public class ComboBoxItemCollection : NotifyingCollection<object> { }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
        {
            FieldName = fieldName; Caption = caption; Width = width; FormatType = formatType;
            FormatString = formatString; Visible = visible; Alignment = alignment; SortOrder = sortOrder;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo> { }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description; }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem> { }

    /// <summary>An item of a list box control; it shows as its value.</summary>
    public class ListBoxItem
    {
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Convert.ToString(Value); }
    }

    public class ImageListBoxItem : ListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex) : base(value) { ImageIndex = imageIndex; }
        public int ImageIndex { get; set; }
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem(object value) : this(value, CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, CheckState checkState) : this(value, null, checkState) { }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : base(value)
        {
            Description = description;
            CheckState = checkState;
        }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public override string ToString() { return Description ?? base.ToString(); }
    }

    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; }
        public bool Handled { get; set; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    /// <summary>Raised before an editor's value changes; Cancel keeps the old value.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Raised when an in-place editor's value is about to be posted; Valid = false refuses it.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = string.Empty;
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
