// Stand-in for DevExpress (DevExpress.XtraEditors.Repository), built on Windows Forms.
// A repository item holds an editor's settings; the editor (or a grid cell) applies them.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int initCount;
        private bool readOnly;
        private string nullText = string.Empty;
        private BorderStyles borderStyle;

        public RepositoryItem()
        {
            Appearance = Watch(new AppearanceObject());
            AppearanceDisabled = Watch(new AppearanceObject());
            AppearanceReadOnly = Watch(new AppearanceObject());
        }

        /// <summary>The editor that shows these settings (the last one made for them).</summary>
        internal BaseEdit OwnerEdit { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// AutoHeight is only stored here, and no editor reads it, so an editor keeps the height it
        /// is given. A DevExpress editor with AutoHeight sizes itself to fit its font.
        /// </summary>
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public string NullText { get { return nullText; } set { nullText = value ?? string.Empty; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceDisabled { get; }
        public AppearanceObject AppearanceReadOnly { get; }

        public void BeginInit() { initCount++; }
        public void EndInit()
        {
            if (initCount > 0) initCount--;
            OnPropertiesChanged();
        }

        /// <summary>Tells the owning editor to apply the settings again (not while initialising).</summary>
        protected internal void OnPropertiesChanged()
        {
            if (initCount == 0) OwnerEdit?.ApplyProperties();
        }

        protected AppearanceObject Watch(AppearanceObject appearance)
        {
            appearance.Changed += (s, e) => OnPropertiesChanged();
            return appearance;
        }

        protected T Watch<T>(T collection) where T : NotifyingCollectionBase
        {
            collection.CollectionChanged += (s, e) => OnPropertiesChanged();
            return collection;
        }

        /// <summary>The text a value shows as in this kind of editor.</summary>
        internal virtual string GetDisplayText(object value)
        {
            return value == null || value is DBNull ? nullText : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Makes an editor that uses these settings, e.g. for editing a grid cell.</summary>
        internal virtual BaseEdit CreateEditor() { return new TextEdit().Attach(this); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;

        public RepositoryItemTextEdit()
        {
            Mask.Changed += (s, e) => OnPropertiesChanged();
            DisplayFormat.Changed += (s, e) => OnPropertiesChanged();
            EditFormat.Changed += (s, e) => OnPropertiesChanged();
        }

        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        /// <summary>
        /// This is only stored, and pressing Enter does not validate the editor in this stub.
        /// DevExpress validates on Enter when this is set.
        /// </summary>
        public bool ValidateOnEnterKey { get; set; }

        public event SpinEventHandler Spin;
        internal void RaiseSpin(object sender, SpinEventArgs e) { Spin?.Invoke(sender, e); }

        internal override string GetDisplayText(object value)
        {
            return value == null || value is DBNull ? NullText : DisplayFormat.GetDisplayText(value);
        }

        internal override BaseEdit CreateEditor() { return new TextEdit().Attach(this); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
        internal override BaseEdit CreateEditor() { return new MemoEdit().Attach(this); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        /// <summary>
        /// The editors in this stub draw none of these buttons. A DevExpress button edit shows each
        /// one beside its text box.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private int dropDownRows = 7;
        public RepositoryItemComboBox() { Items = Watch(new ComboBoxItemCollection()); }
        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get { return dropDownRows; } set { dropDownRows = value; OnPropertiesChanged(); } }
        internal override BaseEdit CreateEditor() { return new ComboBoxEdit().Attach(this); }
    }

    /// <summary>Settings of a look-up: rows of DataSource, shown by DisplayMember, valued by ValueMember.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = string.Empty, valueMember = string.Empty;

        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? string.Empty; OnPropertiesChanged(); } }
        /// <summary>
        /// The look-up editor in this stub lists only the DisplayMember text of each row and does
        /// not use Columns. DevExpress shows these columns in its drop-down.
        /// </summary>
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

        internal static object GetMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd == null ? null : pd.GetValue(row);
        }

        internal static bool SameValue(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == b;
            return a.Equals(b) || string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        /// <summary>The row of DataSource whose ValueMember equals the value, or null.</summary>
        internal object FindRow(object value)
        {
            if (dataSource == null || value == null || value is DBNull) return null;
            IList list = ListBindingHelper.GetList(dataSource) as IList;
            if (list == null) return null;
            foreach (object row in list)
                if (SameValue(GetMember(row, valueMember), value)) return row;
            return null;
        }

        internal override string GetDisplayText(object value)
        {
            object row = FindRow(value);
            return row == null ? NullText : Convert.ToString(GetMember(row, displayMember), CultureInfo.CurrentCulture);
        }

        internal override BaseEdit CreateEditor() { return new LookUpEdit().Attach(this); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        internal override string GetDisplayText(object value)
        {
            return value is DateTime t ? t.ToLongTimeString() : base.GetDisplayText(value);
        }
        internal override BaseEdit CreateEditor() { return new TimeEdit().Attach(this); }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();

        /// <summary>The .NET format the date shows in: DisplayFormat, else the edit mask, else the short date.</summary>
        internal string DateFormat
        {
            get { return DisplayFormat.FormatString.Length > 0 ? DisplayFormat.FormatString : Mask.EditMask.Length > 0 ? Mask.EditMask : "d"; }
        }

        internal override string GetDisplayText(object value)
        {
            if (!(value is DateTime t)) return base.GetDisplayText(value);
            try { return t.ToString(DateFormat, CultureInfo.CurrentCulture); }
            catch (FormatException) { return t.ToShortDateString(); }
        }
        internal override BaseEdit CreateEditor() { return new DateEdit().Attach(this); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue, maxValue;
        /// <summary>Lowest value; MinValue and MaxValue both 0 mean no limit.</summary>
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        internal override BaseEdit CreateEditor() { return new SpinEdit().Attach(this); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = string.Empty;
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnPropertiesChanged(); } }
        internal override BaseEdit CreateEditor() { return new CheckEdit().Attach(this); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int columns;
        public RepositoryItemRadioGroup() { Items = Watch(new RadioGroupItemCollection()); }
        public RadioGroupItemCollection Items { get; }
        /// <summary>Number of columns the items are laid out in; 0 puts all in one row.</summary>
        public int Columns { get { return columns; } set { columns = value; OnPropertiesChanged(); } }

        internal override string GetDisplayText(object value)
        {
            foreach (RadioGroupItem item in Items)
                if (RepositoryItemLookUpEdit.SameValue(item.Value, value)) return item.Description;
            return base.GetDisplayText(value);
        }
        internal override BaseEdit CreateEditor() { return new RadioGroup().Attach(this); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;
        private ContentAlignment pictureAlignment = ContentAlignment.MiddleCenter;
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        public ContentAlignment PictureAlignment { get { return pictureAlignment; } set { pictureAlignment = value; OnPropertiesChanged(); } }
        internal override BaseEdit CreateEditor() { return new PictureEdit().Attach(this); }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        internal override BaseEdit CreateEditor() { return new ProgressBarControl().Attach(this); }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        private bool stopped;
        public bool Stopped { get { return stopped; } set { stopped = value; OnPropertiesChanged(); } }
        internal override BaseEdit CreateEditor() { return new MarqueeProgressBarControl().Attach(this); }
    }
}
