// Stand-in for DevExpress (DevExpress.Utils), built on Windows Forms and System.Drawing.
// Appearance settings, display formats and an image collection backed by a WinForms ImageList.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>Font and colours for a control or a part of one; Changed fires on every setting.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor, backColor;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public event EventHandler Changed;

        /// <summary>
        /// Setting Font, ForeColor or BackColor here only stores the value and raises Changed. In
        /// DevExpress, assigning one of them also turns on the matching Use flag in Options; in
        /// this stub those flags stay as they were.
        /// </summary>
        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        // Helpers for the controls that apply the appearance.
        internal HorizontalAlignment GetHorizontalAlignment()
        {
            switch (TextOptions.HAlignment)
            {
                case HorzAlignment.Center: return HorizontalAlignment.Center;
                case HorzAlignment.Far: return HorizontalAlignment.Right;
                default: return HorizontalAlignment.Left;
            }
        }

        internal ContentAlignment GetContentAlignment(ContentAlignment fallback)
        {
            int col = TextOptions.HAlignment == HorzAlignment.Center ? 1 : TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
            int row;
            switch (TextOptions.VAlignment)
            {
                case VertAlignment.Top: row = 0; break;
                case VertAlignment.Bottom: row = 2; break;
                case VertAlignment.Center: row = 1; break;
                default:
                    if (TextOptions.HAlignment == HorzAlignment.Default) return fallback;
                    row = 1; break;
            }
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        /// <summary>Puts the set font and colours on a control.</summary>
        internal void ApplyTo(Control control)
        {
            if (font != null) control.Font = font;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (!backColor.IsEmpty) control.BackColor = backColor;
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useFont, useForeColor, useBackColor, useTextOptions;
        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }
        public bool UseFont { get { return useFont; } set { useFont = value; owner.OnChanged(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; owner.OnChanged(); } }
        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; owner.OnChanged(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; owner.OnChanged(); } }
    }

    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;
        internal TextOptions(AppearanceObject owner) { this.owner = owner; }
        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; owner.OnChanged(); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; owner.OnChanged(); } }
        public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; owner.OnChanged(); } }
    }

    /// <summary>How a value is turned into text: a .NET format string applied as number or date.</summary>
    public class FormatInfo
    {
        private FormatType formatType;
        private string formatString = string.Empty;

        public event EventHandler Changed;
        public FormatType FormatType { get { return formatType; } set { formatType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string FormatString { get { return formatString; } set { formatString = value ?? string.Empty; Changed?.Invoke(this, EventArgs.Empty); } }

        /// <summary>
        /// Unlike DevExpress, this FormatInfo has no Format provider property, so FormatType.Custom
        /// is formatted with the format string alone, as Numeric and DateTime are, except that a
        /// text value is not parsed into a number or date first.
        /// </summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (formatString.Length == 0 || formatType == FormatType.None) return Convert.ToString(value, CultureInfo.CurrentCulture);
            object v = value;
            if (v is string s)
            {
                // A value typed as text is formatted as the number or date it stands for.
                if (formatType == FormatType.Numeric && decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal d)) v = d;
                else if (formatType == FormatType.DateTime && DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime t)) v = t;
            }
            try
            {
                return formatString.Contains("{0")
                    ? string.Format(CultureInfo.CurrentCulture, formatString, v)
                    : v is IFormattable f ? f.ToString(formatString, CultureInfo.CurrentCulture) : Convert.ToString(v, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                // Mask-style strings that .NET does not know show the plain value.
                return Convert.ToString(v, CultureInfo.CurrentCulture);
            }
        }
    }

    /// <summary>Serialised images for an ImageCollection.</summary>
    [Serializable]
    public sealed class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(Image[] images) { Images = images ?? new Image[0]; }
        public Image[] Images { get; }
    }

    /// <summary>A collection of images kept in a WinForms ImageList.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public ImageList.ImageCollection Images { get { return list.Images; } }
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }

        public ImageCollectionStreamer ImageStream
        {
            get
            {
                var images = new Image[list.Images.Count];
                for (int i = 0; i < images.Length; i++) images[i] = list.Images[i];
                return new ImageCollectionStreamer(images);
            }
            set
            {
                list.Images.Clear();
                if (value != null) list.Images.AddRange(value.Images);
            }
        }

        internal ImageList ImageList { get { return list; } }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) list.Dispose();
            base.Dispose(disposing);
        }
    }
}
