// Stand-in for the DevExpress controls: appearance, tool-tip and option types (DevExpress.Utils), sort order
// (DevExpress.Data), skins and look-and-feel (no-ops: the stand-in draws with plain WinForms).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public class TextOptions
    {
        public HorzAlignment HAlignment;
        public WordWrap WordWrap;
        public Trimming Trimming;
    }

    public class AppearanceOptions
    {
        bool useForeColor;
        internal event EventHandler Changed;
        public bool UseTextOptions, UseImage, UseBackColor, UseFont, UseBorderColor;
        /// <summary>Whether the appearance's ForeColor is shown; setting the ForeColor sets it.</summary>
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>Colours, font and text options of a control or cell part; Font is never null.</summary>
    public class AppearanceObject
    {
        Color foreColor = Color.Empty, backColor = Color.Empty, backColor2 = Color.Empty, borderColor = Color.Empty;
        Font font = Control.DefaultFont;
        Image image;
        /// <summary>Raised when a colour, the font or the image changes, so the owner can redraw.</summary>
        internal event EventHandler Changed;
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public AppearanceObject() { Options.Changed += (s, e) => OnChanged(); }

        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; } }
        /// <summary>
        /// In DevExpress, setting BackColor also turns on Options.UseBackColor. In this stub it
        /// only stores the colour and raises Changed, and UseBackColor keeps whatever value it had.
        /// </summary>
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        /// <summary>
        /// In DevExpress, setting Font also turns on Options.UseFont. Here the font is only stored,
        /// with null falling back to Control.DefaultFont, and UseFont is left unchanged.
        /// </summary>
        public Font Font { get { return font; } set { font = value ?? Control.DefaultFont; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        internal ContentAlignment Alignment(ContentAlignment fallback)
        {
            switch (TextOptions.HAlignment)
            {
                case HorzAlignment.Far: return ContentAlignment.MiddleRight;
                case HorzAlignment.Center: return ContentAlignment.MiddleCenter;
                case HorzAlignment.Near: return ContentAlignment.MiddleLeft;
                default: return fallback;
            }
        }

        internal HorizontalAlignment HorizontalAlignment(HorizontalAlignment fallback)
        {
            switch (TextOptions.HAlignment)
            {
                case HorzAlignment.Far: return System.Windows.Forms.HorizontalAlignment.Right;
                case HorzAlignment.Center: return System.Windows.Forms.HorizontalAlignment.Center;
                case HorzAlignment.Near: return System.Windows.Forms.HorizontalAlignment.Left;
                default: return fallback;
            }
        }

        /// <summary>Puts the colours and font this appearance sets onto a WinForms control.</summary>
        internal void ApplyTo(Control control)
        {
            if (ForeColor != Color.Empty) control.ForeColor = ForeColor;
            if (BackColor != Color.Empty && BackColor != Color.Transparent) control.BackColor = BackColor;
            if (Font != Control.DefaultFont) control.Font = Font;
        }

        internal void ApplyTo(DataGridViewCellStyle style)
        {
            if (ForeColor != Color.Empty) style.ForeColor = ForeColor;
            if (BackColor != Color.Empty && BackColor != Color.Transparent) style.BackColor = BackColor;
            if (Font != Control.DefaultFont) style.Font = Font;
            if (TextOptions.HAlignment != HorzAlignment.Default) style.Alignment = (DataGridViewContentAlignment)(int)Alignment(ContentAlignment.MiddleLeft);
            if (TextOptions.WordWrap == WordWrap.Wrap) style.WrapMode = DataGridViewTriState.True;
        }
    }

    public class AppearanceObjectEx : AppearanceObject { }

    public class FormatInfo
    {
        public FormatType FormatType;
        public string FormatString = "";
    }

    public class ToolTipItemImageOptions
    {
        public Image Image { get; set; }
    }

    public class ToolTipItem
    {
        public string Text;
        public int LeftIndent;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ToolTipItemImageOptions ImageOptions { get; } = new ToolTipItemImageOptions();
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipSeparatorItem : ToolTipItem { }

    public class ToolTipItemCollection : List<ToolTipItem> { }

    /// <summary>A tool-tip made of title, text and separator items; shown as their texts, one a line.</summary>
    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText;
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        public override string ToString()
        {
            return string.Join(Environment.NewLine, Items.Select(i => i is ToolTipSeparatorItem ? "" : i.Text));
        }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl) { SelectedControl = selectedControl; }
        public Control SelectedControl { get; }
        public object Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows the tool-tips of the controls given to it, through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        internal readonly ToolTip ToolTip = new ToolTip();

        public ToolTipController()
        {
            // The event is raised as the WinForms tip pops up for a control, but this stub never
            // reads the Info a handler sets. In DevExpress, the Info that handlers put into the
            // arguments is the tool-tip that gets shown.
            ToolTip.Popup += (s, e) => GetActiveObjectInfo?.Invoke(this, new ToolTipControllerGetActiveObjectInfoEventArgs(e.AssociatedControl));
        }

        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        public int InitialDelay
        {
            get { return ToolTip.InitialDelay; }
            set { ToolTip.InitialDelay = value; }
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void SetToolTip(Control control, string text)
        {
            ToolTip.SetToolTip(control, text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skins are not drawn by the stand-in: the skin name is only kept.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
    }
}

namespace DevExpress.Skins
{
    /// <summary>Skins are not drawn by the stand-in: registering and enabling them do nothing.</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        public static void EnableFormSkins() { }
        public bool RegisterAssembly(System.Reflection.Assembly assembly) { return assembly != null; }
    }
}
