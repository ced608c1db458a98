// Stand-in for DevExpress (DevExpress.XtraEditors), built on Windows Forms.
// Each editor hosts the nearest WinForms control; EditValue holds the value, the inner control shows it,
// and the settings in Properties (a repository item) are applied to the inner control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    /// <summary>
    /// This is a plain WinForms Form in this stub. A DevExpress XtraForm also paints its title bar
    /// and background with the current skin.
    /// </summary>
    public class XtraForm : Form { }

    public class BaseControl : Control
    {
        private BorderStyles borderStyle;
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnBorderStyleChanged(); } }
        protected virtual void OnBorderStyleChanged() { }
    }

    /// <summary>Base of all editors: holds EditValue and the inner WinForms control that shows it.</summary>
    [DefaultEvent("EditValueChanged")]
    public abstract class BaseEdit : BaseControl, ISupportInitialize
    {
        private RepositoryItem properties;
        private readonly Control inner;
        private object editValue;
        private bool updating;

        protected BaseEdit()
        {
            // Only the inner control takes focus and tab stops; focusing the editor focuses it.
            SetStyle(ControlStyles.Selectable, false);
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            inner = CreateInner();
            inner.Dock = DockStyle.Fill;
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.TextChanged += (s, e) => OnTextChanged(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(inner);
            ApplyProperties();
        }

        protected abstract RepositoryItem CreateRepositoryItem();
        protected abstract Control CreateInner();
        /// <summary>Shows the value in the inner control.</summary>
        protected abstract void ShowValueCore(object value);
        /// <summary>Reads the value the user gave the inner control.</summary>
        protected abstract object ReadValue();

        internal Control Inner { get { return inner; } }
        protected bool Updating { get { return updating; } }

        public RepositoryItem Properties { get { return properties; } }

        /// <summary>Makes the editor use the given settings (e.g. a grid column's repository item).</summary>
        internal BaseEdit Attach(RepositoryItem item)
        {
            properties = item;
            item.OwnerEdit = this;
            ApplyProperties();
            return this;
        }

        public virtual string EditorTypeName { get { return GetType().Name; } }

        public override string Text
        {
            get { return inner == null ? base.Text : inner.Text; }
            set
            {
                if (inner == null) { base.Text = value; return; }
                RunUpdate(() => inner.Text = value);
                SetEditValue(ReadValue(), true);
            }
        }

        protected override Size DefaultSize { get { return new Size(100, 20); } }

        public object EditValue { get { return editValue; } set { SetEditValue(value, false); } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        protected virtual void OnEditValueChanging(ChangingEventArgs e) { EditValueChanging?.Invoke(this, e); }
        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>Sets the value without events (the editor's starting value).</summary>
        protected void InitValue(object value) { editValue = value; ShowValue(); }

        /// <summary>Changes the value: EditValueChanging may cancel it, then EditValueChanged fires.</summary>
        internal bool SetEditValue(object value, bool fromInner)
        {
            if (Equals(editValue, value)) return true;
            var e = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(e);
            if (e.Cancel)
            {
                ShowValue();
                return false;
            }
            editValue = e.NewValue;
            if (!fromInner) ShowValue();
            OnEditValueChanged();
            return true;
        }

        protected void RunUpdate(Action action)
        {
            bool was = updating;
            updating = true;
            try { action(); }
            finally { updating = was; }
        }

        protected void ShowValue() { RunUpdate(() => ShowValueCore(editValue)); }

        /// <summary>Called by the inner control's change events: the user changed the value.</summary>
        protected void OnInnerValueChanged()
        {
            if (updating) return;
            if (properties.ReadOnly) { ShowValue(); return; }
            SetEditValue(ReadValue(), true);
        }

        /// <summary>Applies the settings of Properties to the inner control.</summary>
        protected internal virtual void ApplyProperties()
        {
            inner.ResetForeColor();
            properties.Appearance.ApplyTo(inner);
            if (properties.ReadOnly) properties.AppearanceReadOnly.ApplyTo(inner);
            if (!Enabled) properties.AppearanceDisabled.ApplyTo(inner);
        }

        /// <summary>The border: the control's own setting, else the one in Properties.</summary>
        protected BorderStyles EffectiveBorder
        {
            get { return BorderStyle != BorderStyles.Default ? BorderStyle : properties.BorderStyle; }
        }

        protected override void OnBorderStyleChanged() { ApplyProperties(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ApplyProperties(); }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); inner.BackColor = BackColor; }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); inner.Focus(); }
        /// <summary>Focuses the inner control directly, so that Enter fires once.</summary>
        public new bool Focus() { return inner.Focus(); }

        protected virtual BaseAccessible CreateAccessibleInstance() { return null; }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            BaseAccessible accessible = CreateAccessibleInstance();
            if (accessible == null) return base.CreateAccessibilityInstance();
            accessible.Owner = this;
            return accessible;
        }

        public void BeginInit() { properties.BeginInit(); }
        public void EndInit() { properties.EndInit(); }

        internal static bool ToBool(object value)
        {
            if (value == null || value is DBNull) return false;
            if (value is bool b) return b;
            if (value is string s) return s == "1" || string.Equals(s, bool.TrueString, StringComparison.OrdinalIgnoreCase);
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0;
        }
    }

    /// <summary>A one-line text editor on a TextBox.</summary>
    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }

        protected override Control CreateInner()
        {
            var box = new TextBox();
            box.TextChanged += (s, e) => OnInnerValueChanged();
            // Entering shows the value for editing, leaving shows it in the display format.
            box.Enter += (s, e) => ShowValue();
            box.Leave += (s, e) => ShowValue();
            box.KeyPress += (s, e) =>
            {
                // Only each typed character is checked, and EditMask is ignored, so signs and
                // separators may land anywhere in the text. A DevExpress numeric mask keeps the
                // text in the EditMask pattern, and this stub does nothing at all for a DateTime
                // mask type.
                if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                    && "-+.,".IndexOf(e.KeyChar) < 0 && !CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Contains(e.KeyChar.ToString()))
                    e.Handled = true;
            };
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) e.Handled = SpinBy(e.KeyCode == Keys.Up);
            };
            box.MouseWheel += (s, e) => SpinBy(e.Delta > 0);
            return box;
        }

        /// <summary>Raises Spin; unless a handler sets Handled, a numeric mask steps the number by one.</summary>
        private bool SpinBy(bool up)
        {
            var e = new SpinEventArgs(up);
            OnSpin(e);
            if (e.Handled || Properties.ReadOnly || Properties.Mask.MaskType != MaskType.Numeric) return e.Handled;
            decimal.TryParse(Convert.ToString(EditValue, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal value);
            EditValue = value + (up ? 1m : -1m);
            return true;
        }

        /// <summary>Raised when the value is spun with the up/down keys or the mouse wheel; Handled stops the spin.</summary>
        public event SpinEventHandler Spin;

        protected virtual void OnSpin(SpinEventArgs e)
        {
            Spin?.Invoke(this, e);
            Properties.RaiseSpin(this, e);
        }

        public void SelectAll() { (Inner as TextBox)?.SelectAll(); }

        protected override void ShowValueCore(object value)
        {
            if (!(Inner is TextBox box)) return;
            if (box.Focused)
                box.Text = Properties.EditFormat.FormatString.Length > 0 ? Properties.EditFormat.GetDisplayText(value)
                    : value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            else
                box.Text = Properties.GetDisplayText(value);
        }

        protected override object ReadValue()
        {
            string text = Inner.Text;
            if (Properties.Mask.MaskType != MaskType.Numeric) return text;
            if (text.Trim().Length == 0) return null;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d) ? (object)d : text;
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(Inner is TextBox box)) return;
            RepositoryItemTextEdit p = Properties;
            box.ReadOnly = p.ReadOnly;
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            AppearanceObject align = p.ReadOnly && p.AppearanceReadOnly.Options.UseTextOptions ? p.AppearanceReadOnly : p.Appearance;
            box.TextAlign = align.GetHorizontalAlignment();
            box.BorderStyle = EffectiveBorder == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            ShowValue();
        }
    }

    /// <summary>A multi-line text editor on a multi-line TextBox.</summary>
    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        protected override Size DefaultSize { get { return new Size(100, 96); } }

        protected override Control CreateInner()
        {
            var box = (TextBox)base.CreateInner();
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.WordWrap = true;
            return box;
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Inner is TextBox box) box.ScrollBars = Properties.ScrollBars;
        }
    }

    /// <summary>A drop-down list of Properties.Items on a ComboBox; the value is the chosen item or the typed text.</summary>
    public class ComboBoxEdit : TextEdit
    {
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }

        internal ComboBox Box { get { return (ComboBox)Inner; } }

        protected override Control CreateInner()
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            box.TextChanged += (s, e) => OnInnerValueChanged();
            box.SelectedIndexChanged += (s, e) =>
            {
                OnInnerValueChanged();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            };
            // Only TextEditStyles.Standard lets the user type; read-only editors take no keys.
            box.KeyPress += (s, e) => { if (!TextAllowed) e.Handled = true; };
            box.KeyDown += (s, e) => { if (!TextAllowed && e.KeyCode == Keys.Delete) e.Handled = true; };
            return box;
        }

        private bool TextAllowed { get { return !Properties.ReadOnly && Properties.TextEditStyle == TextEditStyles.Standard; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return Box.SelectedIndex; }
            set
            {
                RunUpdate(() => Box.SelectedIndex = value);
                SetEditValue(ReadValue(), true);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private int IndexOfValue(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                if (RepositoryItemLookUpEdit.SameValue(Properties.Items[i], value)) return i;
            return -1;
        }

        protected override void ShowValueCore(object value)
        {
            int index = IndexOfValue(value);
            Box.SelectedIndex = index;
            if (index < 0) Box.Text = Properties.GetDisplayText(value);
        }

        protected override object ReadValue()
        {
            int index = Box.SelectedIndex;
            if (index >= 0 && index < Properties.Items.Count && Box.Text == Box.GetItemText(Box.Items[index])) return Properties.Items[index];
            return Box.Text;
        }

        protected internal override void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(Box);
            Box.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            Box.MaxLength = Properties.MaxLength;
            bool same = Box.Items.Count == Properties.Items.Count;
            for (int i = 0; same && i < Box.Items.Count; i++) same = Equals(Box.Items[i], Properties.Items[i]);
            RunUpdate(() =>
            {
                if (!same)
                {
                    Box.BeginUpdate();
                    Box.Items.Clear();
                    foreach (object item in Properties.Items) Box.Items.Add(item);
                    Box.EndUpdate();
                }
                ShowValueCore(EditValue);
            });
        }
    }

    /// <summary>A look-up on a ComboBox: it lists DisplayMember of the rows of DataSource; the value is the row's ValueMember.</summary>
    public class LookUpEdit : TextEdit
    {
        private IList rows;

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }

        internal ComboBox Box { get { return (ComboBox)Inner; } }

        protected override Control CreateInner()
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            box.SelectedIndexChanged += (s, e) => OnInnerValueChanged();
            box.TextChanged += (s, e) => OnInnerValueChanged();
            // Rows added to the data source after it was set show up when the list opens.
            box.DropDown += (s, e) => ShowValue();
            box.KeyPress += (s, e) => { if (Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard) e.Handled = true; };
            return box;
        }

        private void LoadRows()
        {
            rows = Properties.DataSource == null ? null : ListBindingHelper.GetList(Properties.DataSource) as IList;
            int count = rows == null ? 0 : rows.Count;
            var texts = new object[count];
            for (int i = 0; i < count; i++)
                texts[i] = Convert.ToString(RepositoryItemLookUpEdit.GetMember(rows[i], Properties.DisplayMember), CultureInfo.CurrentCulture);
            bool same = Box.Items.Count == count;
            for (int i = 0; same && i < count; i++) same = Equals(Box.Items[i], texts[i]);
            if (same) return;
            Box.BeginUpdate();
            Box.Items.Clear();
            Box.Items.AddRange(texts);
            Box.EndUpdate();
        }

        private int IndexOfValue(object value)
        {
            for (int i = 0; rows != null && i < rows.Count && i < Box.Items.Count; i++)
                if (RepositoryItemLookUpEdit.SameValue(RepositoryItemLookUpEdit.GetMember(rows[i], Properties.ValueMember), value)) return i;
            return -1;
        }

        protected override void ShowValueCore(object value)
        {
            LoadRows();
            int index = IndexOfValue(value);
            Box.SelectedIndex = index;
            if (index < 0) Box.Text = value == null || value is DBNull ? Properties.NullText : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        protected override object ReadValue()
        {
            int index = Box.SelectedIndex;
            if (index < 0) index = Box.FindStringExact(Box.Text);
            if (index >= 0 && rows != null && index < rows.Count) return RepositoryItemLookUpEdit.GetMember(rows[index], Properties.ValueMember);
            return EditValue;
        }

        protected internal override void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(Box);
            RunUpdate(() => ShowValueCore(EditValue));
        }
    }

    /// <summary>A date editor on a DateTimePicker; an empty value shows blank.</summary>
    public class DateEdit : TextEdit
    {
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }

        internal DateTimePicker Picker { get { return (DateTimePicker)Inner; } }

        protected override Control CreateInner()
        {
            var picker = new DateTimePicker { Format = DateTimePickerFormat.Custom };
            picker.ValueChanged += (s, e) => OnInnerValueChanged();
            return picker;
        }

        public DateTime DateTime
        {
            get { return ToDate(EditValue) ?? DateTime.MinValue; }
            set { EditValue = value; }
        }

        internal static DateTime? ToDate(object value)
        {
            if (value is DateTime d) return d;
            if (value == null || value is DBNull) return null;
            return DateTime.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), out d) ? d : (DateTime?)null;
        }

        internal static void Show(DateTimePicker picker, DateTime? date, string format)
        {
            // An empty value shows as a blank field, and NullText is not used. A DevExpress
            // DateEdit shows NullText when EditValue is null.
            if (date == null) { picker.CustomFormat = " "; return; }
            DateTime d = date.Value < picker.MinDate ? picker.MinDate : date.Value > picker.MaxDate ? picker.MaxDate : date.Value;
            try { d.ToString(format, CultureInfo.CurrentCulture); }
            catch (FormatException) { format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; }
            picker.CustomFormat = format;
            picker.Value = d;
        }

        protected override void ShowValueCore(object value) { Show(Picker, ToDate(value), Properties.DateFormat); }
        protected override object ReadValue() { return Picker.Value; }

        protected internal override void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(Picker);
            // In this stub a read-only date editor is disabled, so it greys out and takes no
            // focus. In DevExpress a read-only editor stays enabled and only refuses edits.
            Picker.Enabled = !Properties.ReadOnly;
            ShowValue();
        }
    }

    /// <summary>A time editor on a DateTimePicker showing the time with up/down buttons.</summary>
    public class TimeEdit : TextEdit
    {
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }

        protected override Control CreateInner()
        {
            var picker = new DateTimePicker { Format = DateTimePickerFormat.Custom, ShowUpDown = true };
            picker.ValueChanged += (s, e) => OnInnerValueChanged();
            return picker;
        }

        protected override void ShowValueCore(object value)
        {
            // The long time pattern is always used here, and Mask.EditMask and DisplayFormat of
            // Properties are ignored. A DevExpress TimeEdit formats the time by its edit mask.
            DateEdit.Show((DateTimePicker)Inner, DateEdit.ToDate(value), CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern);
        }
        protected override object ReadValue() { return ((DateTimePicker)Inner).Value; }

        protected internal override void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(Inner);
            // As in DateEdit, read-only disables the picker, whereas a DevExpress editor stays
            // enabled.
            Inner.Enabled = !Properties.ReadOnly;
            ShowValue();
        }
    }

    /// <summary>A number editor on a NumericUpDown; the up/down buttons raise Spin first.</summary>
    public class SpinEdit : TextEdit
    {
        private sealed class SpinBox : NumericUpDown
        {
            internal SpinEdit Owner;
            public override void UpButton() { if (!Owner.RaiseSpin(true)) base.UpButton(); }
            public override void DownButton() { if (!Owner.RaiseSpin(false)) base.DownButton(); }
        }

        public SpinEdit() { InitValue(0m); }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }

        private NumericUpDown Box { get { return (NumericUpDown)Inner; } }

        protected override Control CreateInner()
        {
            var box = new SpinBox { Owner = this };
            box.ValueChanged += (s, e) => OnInnerValueChanged();
            return box;
        }

        private bool RaiseSpin(bool up)
        {
            var e = new SpinEventArgs(up);
            OnSpin(e);
            return e.Handled || Properties.ReadOnly;
        }

        public decimal Value
        {
            get { return ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        private static decimal ToDecimal(object value)
        {
            if (value == null || value is DBNull) return 0m;
            if (value is string s) return decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal d) ? d : 0m;
            return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }

        protected override void ShowValueCore(object value)
        {
            decimal v = ToDecimal(value);
            Box.Value = Math.Min(Box.Maximum, Math.Max(Box.Minimum, v));
        }

        protected override object ReadValue() { return Box.Value; }

        protected internal override void ApplyProperties()
        {
            RepositoryItemSpinEdit p = Properties;
            p.Appearance.ApplyTo(Box);
            bool noLimit = p.MinValue == 0m && p.MaxValue == 0m;
            Box.Minimum = noLimit ? decimal.MinValue : p.MinValue;
            Box.Maximum = noLimit ? decimal.MaxValue : Math.Max(p.MinValue, p.MaxValue);
            Box.ReadOnly = p.ReadOnly;
            Box.TextAlign = p.Appearance.GetHorizontalAlignment();
            // "n2", "f0" and the like give the number of decimals shown.
            string mask = p.Mask.EditMask.Length > 0 ? p.Mask.EditMask : p.DisplayFormat.FormatString;
            Box.DecimalPlaces = mask.Length > 1 && "nNfF".IndexOf(mask[0]) >= 0 && int.TryParse(mask.Substring(1), out int places) ? Math.Min(places, 28) : 0;
            ShowValue();
        }
    }

    /// <summary>A check box; EditValue is a bool.</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit() { InitValue(false); }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        private CheckBox Box { get { return (CheckBox)Inner; } }

        protected override Control CreateInner()
        {
            var box = new CheckBox();
            box.CheckedChanged += (s, e) => OnInnerValueChanged();
            return box;
        }

        /// <summary>
        /// In this stub any nonzero number, or the string "1" or "true" in any case, counts as
        /// checked. DevExpress instead compares EditValue with Properties.ValueChecked, which this
        /// stub does not have.
        /// </summary>
        public bool Checked { get { return ToBool(EditValue); } set { EditValue = value; } }

        public event EventHandler CheckedChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ShowValueCore(object value) { Box.Checked = ToBool(value); }
        protected override object ReadValue() { return Box.Checked; }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            Box.AutoCheck = !Properties.ReadOnly;
            Box.Text = Properties.Caption;
        }
    }

    /// <summary>A set of radio buttons made from Properties.Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        private int shownIndex = -1;

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        private TableLayoutPanel Panel { get { return (TableLayoutPanel)Inner; } }

        protected override Control CreateInner() { return new TableLayoutPanel { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle }; }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (RepositoryItemLookUpEdit.SameValue(Properties.Items[i].Value, EditValue)) return i;
                return -1;
            }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index == shownIndex) return;
            shownIndex = index;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ShowValueCore(object value)
        {
            int index = SelectedIndex;
            for (int i = 0; i < Panel.Controls.Count; i++) ((RadioButton)Panel.Controls[i]).Checked = i == index;
        }

        protected override object ReadValue()
        {
            for (int i = 0; i < Panel.Controls.Count && i < Properties.Items.Count; i++)
                if (((RadioButton)Panel.Controls[i]).Checked) return Properties.Items[i].Value;
            return EditValue;
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            Panel.BorderStyle = EffectiveBorder == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            int count = Properties.Items.Count;
            int columns = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, count);
            int rowCount = Math.Max(1, (count + columns - 1) / columns);
            RunUpdate(() =>
            {
                Panel.SuspendLayout();
                Panel.Controls.Clear();
                Panel.ColumnStyles.Clear();
                Panel.RowStyles.Clear();
                Panel.ColumnCount = columns;
                Panel.RowCount = rowCount;
                for (int c = 0; c < columns; c++) Panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
                for (int r = 0; r < rowCount; r++) Panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rowCount));
                foreach (RadioGroupItem item in Properties.Items)
                {
                    var button = new RadioButton { Text = item.Description, Dock = DockStyle.Fill, AutoCheck = !Properties.ReadOnly };
                    button.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) OnInnerValueChanged(); };
                    Panel.Controls.Add(button);
                }
                Panel.ResumeLayout();
                ShowValueCore(EditValue);
            });
        }
    }

    /// <summary>Shows an image on a PictureBox; NullText shows when there is none.</summary>
    public class PictureEdit : BaseEdit
    {
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        private PictureBox Box { get { return (PictureBox)Inner; } }

        protected override Control CreateInner()
        {
            var box = new PictureBox();
            box.Paint += (s, e) =>
            {
                if (box.Image == null && Properties.NullText.Length > 0)
                    TextRenderer.DrawText(e.Graphics, Properties.NullText, Font, box.ClientRectangle, ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            };
            return box;
        }

        public Image Image { get { return EditValue as Image; } set { EditValue = value; } }

        protected override void ShowValueCore(object value) { Box.Image = value as Image; Box.Invalidate(); }
        protected override object ReadValue() { return Box.Image; }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            RepositoryItemPictureEdit p = Properties;
            // Clip with any PictureAlignment other than MiddleCenter draws the image at the top
            // left, so the alignment is lost. DevExpress places a clipped image by
            // PictureAlignment.
            Box.SizeMode = p.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                : p.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom
                : p.PictureAlignment == ContentAlignment.MiddleCenter ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal;
            Box.Invalidate();
        }
    }

    /// <summary>A progress bar on a ProgressBar; Position (EditValue) is 0 to 100.</summary>
    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl() { InitValue(0); }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
        private ProgressBar Bar { get { return (ProgressBar)Inner; } }
        protected override Control CreateInner() { return new ProgressBar(); }

        public int Position { get { return Convert.ToInt32(EditValue ?? 0); } set { EditValue = value; } }

        protected override void ShowValueCore(object value)
        {
            int v = Convert.ToInt32(value ?? 0);
            Bar.Value = Math.Min(Bar.Maximum, Math.Max(Bar.Minimum, v));
        }
        protected override object ReadValue() { return Bar.Value; }
    }

    /// <summary>A progress bar that keeps moving (ProgressBar in marquee style) until Properties.Stopped.</summary>
    public class MarqueeProgressBarControl : BaseEdit
    {
        public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMarqueeProgressBar(); }
        private ProgressBar Bar { get { return (ProgressBar)Inner; } }
        protected override Control CreateInner() { return new ProgressBar { Style = ProgressBarStyle.Marquee }; }

        // EditValue is the caption of the bar; the WinForms bar draws no text, so it is only kept.
        protected override void ShowValueCore(object value) { }
        protected override object ReadValue() { return EditValue; }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            Bar.Style = Properties.Stopped ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            Bar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : 100;
        }
    }

    /// <summary>A label on Label with a DevExpress-style Appearance and AutoSizeMode.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Default/Horizontal: the label sizes to its text; Vertical: the width stays and the height follows the wrapped text.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            TextAlign = Appearance.GetContentAlignment(ContentAlignment.TopLeft);
            AutoEllipsis = Appearance.TextOptions.WordWrap == WordWrap.NoWrap;
            FitHeight();
        }

        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical) return;
            Size size = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
            Height = size.Height + Padding.Vertical;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (Width != 0) FitHeight(); }
    }

    internal static class ImagePlacement
    {
        /// <summary>Places a button's image as ImageLocation says.</summary>
        internal static void Place(ButtonBase button, ImageLocation location)
        {
            switch (location)
            {
                case ImageLocation.TopCenter: case ImageLocation.TopLeft: case ImageLocation.TopRight:
                    button.ImageAlign = ContentAlignment.TopCenter; button.TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.BottomCenter: case ImageLocation.BottomLeft: case ImageLocation.BottomRight:
                    button.ImageAlign = ContentAlignment.BottomCenter; button.TextImageRelation = TextImageRelation.TextAboveImage; break;
                case ImageLocation.MiddleCenter:
                    button.ImageAlign = ContentAlignment.MiddleCenter; button.TextImageRelation = TextImageRelation.Overlay; break;
                case ImageLocation.MiddleRight:
                    button.ImageAlign = ContentAlignment.MiddleRight; button.TextImageRelation = TextImageRelation.TextBeforeImage; break;
                default:
                    button.ImageAlign = ContentAlignment.MiddleLeft; button.TextImageRelation = TextImageRelation.ImageBeforeText; break;
            }
        }
    }

    /// <summary>A push button on Button (so it serves as a form's AcceptButton/CancelButton).</summary>
    public class SimpleButton : Button
    {
        private ImageLocation imageLocation;

        public SimpleButton()
        {
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                TextAlign = Appearance.GetContentAlignment(ContentAlignment.MiddleCenter);
            };
            ImagePlacement.Place(this, imageLocation);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageLocation ImageLocation { get { return imageLocation; } set { imageLocation = value; ImagePlacement.Place(this, value); } }
    }

    /// <summary>A toggle button on a CheckBox in button style.</summary>
    public class CheckButton : CheckBox
    {
        private ImageLocation imageLocation;
        public CheckButton()
        {
            base.Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            ImagePlacement.Place(this, imageLocation);
        }
        public ImageLocation ImageLocation { get { return imageLocation; } set { imageLocation = value; ImagePlacement.Place(this, value); } }
    }

    /// <summary>A panel on Panel with a DevExpress border setting.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Two panels with a splitter, on SplitContainer; Horizontal puts them side by side.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }
        public int SplitterPosition { get { return SplitterDistance; } set { SplitterDistance = value; } }
    }

    /// <summary>A list box on ListBox whose items show an image from ImageList (an ImageCollection or ImageList).</summary>
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        public ImageListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            Items = new ImageListBoxItemCollection(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object ImageList { get; set; }
        public new ImageListBoxItemCollection Items { get; }

        internal ListBox.ObjectCollection BaseItems { get { return base.Items; } }

        private Image GetImage(int index)
        {
            ImageList list = ImageList is ImageCollection collection ? collection.ImageList : ImageList as ImageList;
            return list != null && index >= 0 && index < list.Images.Count ? list.Images[index] : null;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                object item = base.Items[e.Index];
                Image image = item is ImageListBoxItem listItem ? GetImage(listItem.ImageIndex) : null;
                Rectangle text = e.Bounds;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
                    text.X += image.Width + 6;
                    text.Width -= image.Width + 6;
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, text, e.ForeColor, TextFlags);
            }
            e.DrawFocusRectangle();
        }

        private const TextFormatFlags TextFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine;

        /// <summary>Widens the columns so that the item's image and text fit on one line.</summary>
        internal void FitColumn(ImageListBoxItem item)
        {
            Image image = GetImage(item.ImageIndex);
            int width = TextRenderer.MeasureText(GetItemText(item), Font, Size.Empty, TextFlags).Width + (image != null ? image.Width + 6 : 0) + 2;
            if (MultiColumn && width > ColumnWidth) ColumnWidth = width;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ImageListBoxItemCollection
    {
        private readonly ImageListBoxControl owner;
        internal ImageListBoxItemCollection(ImageListBoxControl owner) { this.owner = owner; }
        public int Count { get { return owner.BaseItems.Count; } }
        public ImageListBoxItem this[int index] { get { return (ImageListBoxItem)owner.BaseItems[index]; } }
        public int Add(object value, int imageIndex)
        {
            ImageListBoxItem item = new ImageListBoxItem(value, imageIndex);
            owner.FitColumn(item);
            return owner.BaseItems.Add(item);
        }
        public int Add(object value) { return Add(value, -1); }
        public void Clear() { owner.BaseItems.Clear(); }
    }

    /// <summary>A list of check boxes on CheckedListBox.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Items = new CheckedListBoxItemCollection(this);
        }

        public new CheckedListBoxItemCollection Items { get; }
        internal CheckedListBox.ObjectCollection BaseItems { get { return base.Items; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedListBoxItemCollection
    {
        private readonly CheckedListBoxControl owner;
        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }
        public int Count { get { return owner.BaseItems.Count; } }

        /// <summary>The item, with CheckState as the list box shows it now.</summary>
        public CheckedListBoxItem this[int index]
        {
            get
            {
                var item = (CheckedListBoxItem)owner.BaseItems[index];
                item.CheckState = owner.GetItemCheckState(index);
                return item;
            }
        }

        public int Add(CheckedListBoxItem item) { return owner.BaseItems.Add(item, item.CheckState); }
        public int Add(object value) { return Add(new CheckedListBoxItem(value)); }
        public int Add(object value, CheckState state) { return Add(new CheckedListBoxItem(value, state)); }
        public int Add(object value, string description) { return Add(new CheckedListBoxItem(value, description, CheckState.Unchecked)); }
        public void Clear() { owner.BaseItems.Clear(); }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    // Imported by the program with no type used.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    // Imported by the program with no type used.
    internal static class NamespacePlaceholder { }
}
