// Stand-in for the DevExpress controls: the editors. BaseEdit is a composite Control hosting one WinForms control; it
// holds EditValue as a typed value, shows it as its Properties say, and raises EditValueChanging (cancellable) and
// EditValueChanged whether the value comes from the user or from code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        object editValue;
        string toolTip;
        ToolTipController toolTipController;
        ErrorProvider errorProvider;
        string errorText;
        /// <summary>Set while the editor writes its own display, so the inner control's change events are not user input.</summary>
        protected bool Updating;
        protected readonly Control Inner;

        protected BaseEdit(RepositoryItem properties, Control inner)
        {
            Properties = properties;
            properties.OwnerEdit = this;
            Inner = inner;
            Controls.Add(inner);
            SetStyle(ControlStyles.Selectable, false); // tabbing goes to the inner control; Focus() hands on to it
            inner.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter) Parent?.SelectNextControl(this, true, true, true, true);
            };
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.Click += (s, e) => OnClick(e);
            Size = new Size(100, 20);
        }

        public RepositoryItem Properties { get; }

        public object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true); }
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        /// <summary>
        /// Changes the value through EditValueChanging (a handler may cancel it) then EditValueChanged; the display is
        /// rewritten when refresh is set or the change is refused. Returns whether the value now is the one asked for.
        /// </summary>
        protected bool SetEditValue(object value, bool refresh)
        {
            if (Equals(value, editValue))
            {
                if (refresh) RefreshDisplay();
                return true;
            }
            ChangingEventArgs args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel)
            {
                RefreshDisplay();
                return false;
            }
            editValue = args.NewValue;
            if (refresh) RefreshDisplay();
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>Writes EditValue into the inner control.</summary>
        protected virtual void RefreshDisplay() { }

        /// <summary>Hands the Properties on to the inner control (called at once and after each change of them).</summary>
        protected internal virtual void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(Inner);
            RefreshDisplay();
        }

        public bool ReadOnly
        {
            get { return Properties.ReadOnly; }
            set { Properties.ReadOnly = value; }
        }

        public bool EnterMoveNextControl { get; set; }

        /// <summary>
        /// Only stored in this stub and never read, so no menu of the manager is ever shown, while
        /// DevExpress editors take their context menus from it.
        /// </summary>
        public IDXMenuManager MenuManager { get; set; }

        public string ErrorText
        {
            get { return errorText ?? ""; }
            set
            {
                errorText = value;
                if (errorProvider == null && !string.IsNullOrEmpty(value)) errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
                errorProvider?.SetError(this, value ?? "");
            }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; ShowToolTip(); }
        }

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set { toolTipController = value; ShowToolTip(); }
        }

        void ShowToolTip()
        {
            if (toolTip == null) return;
            ToolTip tip = toolTipController?.ToolTip ?? SharedToolTip.Instance;
            tip.SetToolTip(this, toolTip);
            tip.SetToolTip(Inner, toolTip);
        }

        /// <summary>Width kept free at the right of the inner control (for a drop-down button).</summary>
        protected virtual int ButtonWidth => 0;

        /// <summary>Sizes the inner control to the editor (set by hand: Mono does not always redo docking inside a resized control).</summary>
        protected virtual void LayoutInner()
        {
            Inner.SetBounds(0, 0, Math.Max(0, ClientSize.Width - ButtonWidth), ClientSize.Height);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutInner();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutInner();
        }

        protected override bool ScaleChildren => false;

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner.Focus();
        }

        public new bool Focus() { return Inner.Focus(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) errorProvider?.Dispose();
            base.Dispose(disposing);
        }
    }

    internal static class SharedToolTip
    {
        internal static readonly ToolTip Instance = new ToolTip();
    }

    /// <summary>A one-line text box; under a numeric or date mask the value is a number or date shown with the mask.</summary>
    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(new RepositoryItemTextEdit(), new TextBox()) { }

        protected TextEdit(RepositoryItemTextEdit properties, TextBox textBox) : base(properties, textBox)
        {
            textBox.TextChanged += (s, e) =>
            {
                if (Updating) return;
                object value;
                if (Properties.TryParse(textBox.Text, out value)) SetEditValue(value, false);
            };
            textBox.Leave += (s, e) => RefreshDisplay();
            ApplyProperties();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected TextBox TextBox => (TextBox)Inner;

        public override string Text
        {
            get { return TextBox.Text; }
            set
            {
                object parsed;
                EditValue = Properties.TryParse(value, out parsed) ? parsed : value;
            }
        }

        public void Select(int start, int length) { TextBox.Select(start, length); }

        protected override void RefreshDisplay()
        {
            Updating = true;
            TextBox.Text = Properties.FormatValue(EditValue);
            Updating = false;
        }

        protected internal override void ApplyProperties()
        {
            TextBox.ReadOnly = Properties.ReadOnly;
            TextBox.PasswordChar = Properties.PasswordChar;
            TextBox.TextAlign = Properties.Appearance.HorizontalAlignment(HorizontalAlignment.Left);
            base.ApplyProperties();
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit(), new TextBox { Multiline = true, AutoSize = false, ScrollBars = ScrollBars.Vertical }) { }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected internal override void ApplyProperties()
        {
            TextBox.AcceptsReturn = Properties.AcceptsReturn;
            TextBox.AcceptsTab = Properties.AcceptsTab;
            base.ApplyProperties();
        }
    }

    public class TimeEdit : TextEdit
    {
        /// <summary>
        /// TimeEdit here is a plain text box under its repository item, with no spin buttons; the
        /// DevExpress TimeEdit is a spin editor that steps the time with up and down buttons.
        /// </summary>
        public TimeEdit() : base(new RepositoryItemTimeEdit(), new TextBox()) { }

        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
    }

    /// <summary>A text editor with a drop-down button opening a popup control; Closed is raised when the popup closes.</summary>
    public abstract class PopupBaseEdit : TextEdit
    {
        readonly Button dropButton = new Button { Width = 18, Text = "▾", TabStop = false, FlatStyle = FlatStyle.Flat };
        readonly ToolStripDropDown popup = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };

        protected PopupBaseEdit(RepositoryItemPopupBase properties) : base(properties, new TextBox())
        {
            Controls.Add(dropButton);
            dropButton.Click += (s, e) => ShowPopup();
            popup.Closed += (s, e) =>
            {
                OnPopupClosed();
                Closed?.Invoke(this, new ClosedEventArgs(e.CloseReason == ToolStripDropDownCloseReason.Keyboard ? PopupCloseMode.Cancel : PopupCloseMode.Normal));
            };
        }

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        protected override int ButtonWidth => dropButton.Visible ? dropButton.Width : 0;

        protected override void LayoutInner()
        {
            base.LayoutInner();
            dropButton.SetBounds(ClientSize.Width - dropButton.Width, 0, dropButton.Width, ClientSize.Height);
        }

        public event ClosedEventHandler Closed;

        public void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            Control content = CreatePopupContent();
            Size size = new Size(Math.Max(Width, Math.Max(Properties.PopupFormMinSize.Width, content.Width)),
                                 Math.Max(Properties.PopupFormMinSize.Height, content.Height));
            content.Size = size;
            popup.Items.Clear();
            popup.Items.Add(new ToolStripControlHost(content) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty });
            popup.Show(this, new Point(0, Height));
            content.Focus();
        }

        public void ClosePopup() { popup.Close(); }

        protected abstract Control CreatePopupContent();

        protected virtual void OnPopupClosed() { }

        protected internal override void ApplyProperties()
        {
            // Only the first of Properties.Buttons is read, and only for whether the one drop-down
            // button shows; this stub draws no other buttons, while DevExpress draws every visible
            // button of the collection.
            dropButton.Visible = Properties.Buttons.Count == 0 || Properties.Buttons[0].Visible;
            LayoutInner();
            dropButton.Enabled = !Properties.ReadOnly;
            TextBox.ReadOnly |= Properties.TextEditStyle != TextEditStyles.Standard;
            base.ApplyProperties();
            TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) popup.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A date editor: typed text under the mask, or a date picked on the drop-down calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit() : base(new RepositoryItemDateEdit()) { }

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected override Control CreatePopupContent()
        {
            MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime current) calendar.SetDate(current);
            calendar.DateSelected += (s, e) =>
            {
                SetEditValue(e.Start.Date, true);
                ClosePopup();
            };
            calendar.Size = calendar.PreferredSize;
            return calendar;
        }
    }

    /// <summary>A drop-down list of checkable items; EditValue is the text of the checked values joined with ", ".</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        bool syncing;
        CheckedListBox list;

        public CheckedComboBoxEdit() : base(new RepositoryItemCheckedComboBoxEdit())
        {
            Properties.Items.CheckChanged += (s, e) => { if (!syncing) TakeValueFromItems(); };
        }

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        void TakeValueFromItems()
        {
            List<object> values = Properties.Items.GetCheckedValues();
            string text = values.Count == 0 ? null : string.Join(Properties.SeparatorChar + " ", values);
            if (!SetEditValue(text, true)) CheckItemsFromValue();
        }

        void CheckItemsFromValue()
        {
            HashSet<string> names = new HashSet<string>((EditValue as string ?? "").Split(Properties.SeparatorChar).Select(v => v.Trim()).Where(v => v.Length > 0));
            syncing = true;
            foreach (CheckedListBoxItem item in Properties.Items)
                item.CheckState = names.Contains(item.ToString()) ? CheckState.Checked : CheckState.Unchecked;
            syncing = false;
        }

        protected override void RefreshDisplay()
        {
            if (!syncing) CheckItemsFromValue();
            base.RefreshDisplay();
        }

        protected override Control CreatePopupContent()
        {
            list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = BorderStyle.FixedSingle };
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item, item.CheckState);
            list.Height = Math.Min(Properties.Items.Count, Properties.DropDownRows) * list.ItemHeight + 6;
            return list;
        }

        protected override void OnPopupClosed()
        {
            if (list == null) return;
            syncing = true;
            for (int i = 0; i < list.Items.Count; i++) ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i);
            syncing = false;
            list = null;
            TakeValueFromItems();
        }
    }

    /// <summary>A combo box over Properties.Items; a drop-down list when TextEditStyle is DisableTextEditor.</summary>
    public class ComboBoxEdit : BaseEdit
    {
        int shownIndex = -1;

        public ComboBoxEdit() : base(new RepositoryItemComboBox(), new ComboBox())
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (!Updating && Combo.SelectedIndex >= 0) SetEditValue(Properties.Items[Combo.SelectedIndex], false);
            };
            Combo.TextChanged += (s, e) =>
            {
                if (Updating || Combo.DropDownStyle == ComboBoxStyle.DropDownList) return;
                int index = IndexOfText(Combo.Text);
                SetEditValue(index >= 0 ? Properties.Items[index] : Combo.Text, false);
            };
            Combo.Leave += (s, e) => RefreshDisplay();
            ApplyProperties();
        }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        ComboBox Combo => (ComboBox)Inner;

        int IndexOfText(string text)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                if (Convert.ToString(Properties.Items[i]) == text) return i;
            return -1;
        }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { return EditValue; }
            set { EditValue = value; }
        }

        public string SelectedText => Combo.SelectedText;

        public override string Text
        {
            get { return Combo.Text; }
            set
            {
                int index = IndexOfText(value);
                EditValue = index >= 0 ? Properties.Items[index] : value;
            }
        }

        public event EventHandler SelectedIndexChanged, SelectedValueChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index == shownIndex) return;
            shownIndex = index;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void RefreshDisplay()
        {
            Updating = true;
            int index = SelectedIndex;
            if (Combo.SelectedIndex != index) Combo.SelectedIndex = index;
            if (index < 0 && Combo.DropDownStyle != ComboBoxStyle.DropDownList) Combo.Text = Convert.ToString(EditValue);
            Updating = false;
        }

        protected internal override void ApplyProperties()
        {
            Updating = true;
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            Combo.BeginUpdate();
            Combo.Items.Clear();
            foreach (object item in Properties.Items) Combo.Items.Add(item ?? "");
            Combo.EndUpdate();
            Combo.Enabled = !Properties.ReadOnly;
            Updating = false;
            base.ApplyProperties();
        }
    }

    /// <summary>A check box whose EditValue is a bool; Properties.Caption is its text.</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit() : base(new RepositoryItemCheckEdit(), new CheckBox())
        {
            Box.CheckedChanged += (s, e) => { if (!Updating) SetEditValue(Box.Checked, false); };
            EditValue = false;
            ApplyProperties();
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        CheckBox Box => (CheckBox)Inner;

        public bool Checked
        {
            // Checked is true here only when EditValue is the bool true; DevExpress compares
            // EditValue with Properties.ValueChecked, so other checked values such as numbers or
            // strings work there.
            get { return EditValue is bool b && b; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        protected override void RefreshDisplay()
        {
            Updating = true;
            Box.Checked = Checked;
            Updating = false;
        }

        protected internal override void ApplyProperties()
        {
            Box.Text = Properties.Caption;
            Box.AutoCheck = !Properties.ReadOnly;
            base.ApplyProperties();
        }
    }
}
