// Stand-in for the DevExpress controls: repository items (the live Properties of an editor, or the editor of a grid
// column or bar item), editor buttons, item collections, masks and the error icon.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, DateTimeAdvancingCaret, RegEx, Simple, Regular, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        public MaskType MaskType;
        public string EditMask = "";
        public bool UseMaskAsDisplayFormat;
        public bool ShowPlaceHolders = true;
        public AutoCompleteType AutoComplete;
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    public class DXErrorProvider
    {
        /// <summary>The icon drawn beside an editor in error.</summary>
        public static Image GetErrorIconInternal(ErrorType type)
        {
            // The icon comes from the Windows system icons scaled to 16 by 16, unlike DevExpress,
            // which draws its own error glyphs. Critical and Default share the system error icon,
            // Warning gets the warning icon, and every other type gets the information icon.
            Icon icon = type == ErrorType.Critical || type == ErrorType.Default ? SystemIcons.Error
                      : type == ErrorType.Warning ? SystemIcons.Warning : SystemIcons.Information;
            return new Bitmap(icon.ToBitmap(), 16, 16);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Undo, Redo, OK, Plus, Minus, Delete, Search, Clear, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        bool visible = true;
        internal event EventHandler Changed;
        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        internal event EventHandler Changed;
        public new void Add(EditorButton button) { base.Add(button); button.Changed += (s, e) => Changed?.Invoke(this, e); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
    }

    /// <summary>Items of a combo box; the owning editor refills its list whenever they change.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        readonly List<object> items = new List<object>();
        internal event EventHandler Changed;
        public int Count => items.Count;
        public object this[int index] => items[index];
        public int Add(object item) { items.Add(item); Changed?.Invoke(this, EventArgs.Empty); return items.Count - 1; }
        public void AddRange(ICollection collection) { items.AddRange(collection.Cast<object>()); Changed?.Invoke(this, EventArgs.Empty); }
        public void Clear() { items.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public int IndexOf(object item) { return items.IndexOf(item); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ListBoxItem
    {
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Value?.ToString() ?? ""; }
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        CheckState checkState;
        internal CheckedListBoxItemCollection Owner;

        public CheckedListBoxItem(object value) : base(value) { }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState == value) return;
                checkState = value;
                Owner?.OnCheckChanged();
            }
        }

        public void InvertCheckState() { CheckState = CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked; }
    }

    /// <summary>Items of a checked combo box, matched by their Value (IndexOf uses Value.Equals).</summary>
    public class CheckedListBoxItemCollection : IEnumerable
    {
        readonly List<CheckedListBoxItem> items = new List<CheckedListBoxItem>();
        internal event EventHandler Changed, CheckChanged;
        internal void OnCheckChanged() { CheckChanged?.Invoke(this, EventArgs.Empty); }

        public int Count => items.Count;
        public CheckedListBoxItem this[int index] => items[index];

        public int Add(object value)
        {
            CheckedListBoxItem item = value as CheckedListBoxItem ?? new CheckedListBoxItem(value);
            item.Owner = this;
            items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
            return items.Count - 1;
        }

        public void AddRange(object[] values) { foreach (object v in values) Add(v); }

        public int IndexOf(object value) { return items.FindIndex(i => Equals(i.Value, value) || ReferenceEquals(i, value)); }

        public void RemoveAt(int index)
        {
            bool wasChecked = items[index].CheckState == CheckState.Checked;
            items[index].Owner = null;
            items.RemoveAt(index);
            Changed?.Invoke(this, EventArgs.Empty);
            if (wasChecked) OnCheckChanged();
        }

        public void Clear()
        {
            bool anyChecked = items.Any(i => i.CheckState == CheckState.Checked);
            items.ForEach(i => i.Owner = null);
            items.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
            if (anyChecked) OnCheckChanged();
        }

        public List<object> GetCheckedValues() { return items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList(); }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor. As an editor's Properties it is live: a change (ReadOnly, items, buttons, caption...)
    /// reaches the editor at once, or at EndInit when made inside BeginInit/EndInit.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        int initCount;
        bool readOnly;
        internal BaseEdit OwnerEdit;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            OnChanged();
        }

        /// <summary>Hands the settings on to the editor owning them (outside BeginInit/EndInit).</summary>
        protected internal void OnChanged()
        {
            if (initCount == 0) OwnerEdit?.ApplyProperties();
        }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public new void AddRange(IEnumerable<RepositoryItem> items) { base.AddRange(items); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        public MaskProperties Mask { get; } = new MaskProperties();

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnChanged(); }
        }

        /// <summary>The text shown for a value: formatted with the numeric/date mask or the display format.</summary>
        internal string FormatValue(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            string format = Mask.MaskType != MaskType.None && Mask.MaskType != MaskType.RegEx && !string.IsNullOrEmpty(Mask.EditMask)
                          ? Mask.EditMask : DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format) && value is IFormattable formattable)
            {
                try
                {
                    string text = formattable.ToString(format, CultureInfo.CurrentCulture);
                    // A numeric mask of '#' digits only (e.g. "##;") still shows a zero value as "0".
                    if (text == "" && Mask.MaskType == MaskType.Numeric && Convert.ToDecimal(value, CultureInfo.InvariantCulture) == 0) return "0";
                    return text;
                }
                catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>The value typed text stands for: a decimal under a numeric mask, a DateTime under a date mask, else the text.</summary>
        internal bool TryParse(string text, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(text)) return true;
            if (Mask.MaskType == MaskType.Numeric)
            {
                decimal number;
                bool ok = decimal.TryParse(text, NumberStyles.Number | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out number);
                value = number;
                return ok;
            }
            if (Mask.MaskType == MaskType.DateTime || Mask.MaskType == MaskType.DateTimeAdvancingCaret || this is RepositoryItemDateEdit || this is RepositoryItemTimeEdit)
            {
                DateTime date;
                bool ok = DateTime.TryParseExact(text, Mask.EditMask, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                       || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
                value = date;
                return ok;
            }
            if (Mask.MaskType == MaskType.RegEx && !string.IsNullOrEmpty(Mask.EditMask))
            {
                value = text;
                return System.Text.RegularExpressions.Regex.IsMatch(text, "^(" + Mask.EditMask + ")$");
            }
            value = text;
            return true;
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool AcceptsReturn = true;
        public bool AcceptsTab;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnChanged(); }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnChanged(); }
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public Size PopupFormMinSize { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows = 7;
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.Changed += (s, e) => OnChanged(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public int DropDownRows = 7;
        public char SeparatorChar = ',';
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { Mask.MaskType = MaskType.DateTime; Mask.EditMask = "d"; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit() { Mask.MaskType = MaskType.DateTime; Mask.EditMask = "T"; }
    }

    public class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }
    }

    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit { }

    public class PictureEditCaption
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Text { get; set; }
        public Point Offset { get; set; }
        public ContentAlignment Alignment { get; set; }
        public Padding ContentPadding { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureEditCaption Caption { get; } = new PictureEditCaption();
        public PictureSizeMode SizeMode;
        public bool ShowMenu = true;
        public DefaultBoolean ShowZoomSubMenu;
        public ContentAlignment PictureAlignment = ContentAlignment.MiddleCenter;
        public Padding Padding;
    }

    public class RepositoryItemImageEdit : RepositoryItemPopupBase { }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public int MarqueeWidth = 50;
    }
}
