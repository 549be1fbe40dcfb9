// Stand-in for the DevExpress controls: labels, buttons, panels, split container, form and message box, each on the
// matching WinForms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum DropDownArrowStyle { Default, SplitButton, Show, Hide }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>
    /// A label drawn with its Appearance (colours, font, horizontal alignment, image). AutoSizeMode None keeps the size,
    /// Horizontal fits the text on one line, Vertical wraps it to the width and grows in height.
    /// </summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        string text = "";
        bool allowHtmlString;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) =>
            {
                // A shown or hidden image changes the width that AutoSize gives the label.
                if (AutoSize && Image != Appearance.Image) { Image = Appearance.Image; AutoSize = false; AutoSize = true; }
                Invalidate();
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public ImageAlignToText ImageAlignToText { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }

        /// <summary>Takes a few HTML tags (b, i, u, br, color...) in Text; the stand-in shows the text without them.</summary>
        public bool AllowHtmlString
        {
            get { return allowHtmlString; }
            set { allowHtmlString = value; Text = text; }
        }

        public override string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                base.Text = DisplayText;
                FitHeight();
            }
        }

        /// <summary>The text as shown: without its HTML tags when AllowHtmlString is set.</summary>
        string DisplayText => allowHtmlString ? System.Net.WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "")) : text;

        public string ToolTip
        {
            get { return SharedToolTip.Instance.GetToolTip(this); }
            set { SharedToolTip.Instance.SetToolTip(this, value); }
        }

        void SyncAppearance()
        {
            if (Appearance.ForeColor != Color.Empty)
            {
                if (!Appearance.Options.UseForeColor) { if (ForeColor == Appearance.ForeColor) ResetForeColor(); }
                else if (ForeColor != Appearance.ForeColor) ForeColor = Appearance.ForeColor;
            }
            if (Appearance.BackColor != Color.Empty && BackColor != Appearance.BackColor) BackColor = Appearance.BackColor;
            if (Appearance.Font != Control.DefaultFont && Font != Appearance.Font) Font = Appearance.Font;
            ContentAlignment align = Appearance.Alignment(ContentAlignment.TopLeft);
            if (Appearance.TextOptions.HAlignment != HorzAlignment.Default && TextAlign != align) TextAlign = align;
            if (Image != Appearance.Image) Image = Appearance.Image;
            // Only RightCenter puts the image on the right; every other ImageAlignToText value
            // puts it at the left, vertically centred, unlike DevExpress, where the Top and Bottom
            // values place the image above or below the text.
            ContentAlignment imageAlign = ImageAlignToText == ImageAlignToText.RightCenter ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            if (ImageAlign != imageAlign) ImageAlign = imageAlign;
        }

        /// <summary>The text's size, and the image's width beside it.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (Appearance.Image != null) size.Width += Appearance.Image.Width + 2;
            return size;
        }

        void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical) return;
            SyncAppearance();
            int height = TextRenderer.MeasureText(DisplayText, Font, new Size(Math.Max(1, Width), int.MaxValue), TextFormatFlags.WordBreak).Height;
            if (height != Height) Height = height;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        /// <summary>Draws the image and the shown text (WinForms' Label would draw Text, tags included).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SyncAppearance();
            Rectangle bounds = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            if (Image != null)
            {
                bool right = ImageAlign == ContentAlignment.MiddleRight;
                e.Graphics.DrawImage(Image, right ? bounds.Right - Image.Width : bounds.Left, bounds.Top + (bounds.Height - Image.Height) / 2, Image.Width, Image.Height);
                bounds.Width -= Image.Width + 2;
                if (!right) bounds.X += Image.Width + 2;
            }
            int align = (int)TextAlign;
            TextFormatFlags flags = (align & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : (align & 0x444) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= (align & 0x070) != 0 ? TextFormatFlags.VerticalCenter : (align & 0x700) != 0 ? TextFormatFlags.Bottom : TextFormatFlags.Top;
            flags |= autoSizeMode == LabelAutoSizeMode.Vertical || Appearance.TextOptions.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            TextRenderer.DrawText(e.Graphics, DisplayText, Font, bounds, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            ForeColor = Color.Blue;
            Font = new Font(Font, FontStyle.Underline);
            Cursor = Cursors.Hand;
        }
    }

    public class SimpleButton : Button { }

    /// <summary>
    /// A button with a drop-down PopupMenu: with a split arrow the arrow part opens the menu and the rest clicks; with the
    /// arrow shown or hidden the click is raised first (a handler may fill the menu) and the menu then opens.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        const int ArrowWidth = 16;
        bool arrowPressed;

        public object DropDownControl { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        DropDownArrowStyle arrowStyle;
        public DropDownArrowStyle DropDownArrowStyle
        {
            get { return arrowStyle; }
            set { arrowStyle = value; Invalidate(); }
        }

        bool Split => arrowStyle == DropDownArrowStyle.Default || arrowStyle == DropDownArrowStyle.SplitButton;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            arrowPressed = Split && e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            bool openOnly = arrowPressed;
            arrowPressed = false;
            if (!openOnly) base.OnClick(e);
            if ((openOnly || !Split) && DropDownControl is PopupMenu menu) menu.ShowPopup(PointToScreen(new Point(0, Height)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (arrowStyle == DropDownArrowStyle.Hide) return;
            int x = Width - ArrowWidth / 2 - 4, y = Height / 2 - 2;
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
            if (Split) e.Graphics.DrawLine(SystemPens.ControlDark, Width - ArrowWidth, 4, Width - ArrowWidth, Height - 5);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    /// <summary>One side of a SplitContainerControl; MinSize is the least width (or height) of its side.</summary>
    public class SplitGroupPanel : PanelControl
    {
        readonly Action<int> setMinSize;
        int minSize;

        internal SplitGroupPanel(Action<int> setMinSize)
        {
            this.setMinSize = setMinSize;
            BorderStyle = BorderStyle.None;
            Dock = DockStyle.Fill;
        }

        public int MinSize
        {
            get { return minSize; }
            set { minSize = value; setMinSize(value); }
        }
    }

    /// <summary>
    /// Two panels with a splitter, on a WinForms SplitContainer. Horizontal (the default) puts the panels side by side;
    /// SplitterPosition is measured from the fixed panel's side.
    /// </summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
        bool horizontal = true;
        int splitterPosition = -1;
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel(v => split.Panel1MinSize = v);
            Panel2 = new SplitGroupPanel(v => split.Panel2MinSize = v);
            split.Panel1.Controls.Add(Panel1);
            split.Panel2.Controls.Add(Panel2);
            split.Orientation = Orientation.Vertical;
            split.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            Controls.Add(split);
        }

        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }

        public bool Horizontal
        {
            get { return horizontal; }
            set { horizontal = value; split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitter(); }
        }

        public SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                split.FixedPanel = value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2
                                 : value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : System.Windows.Forms.FixedPanel.None;
                ApplySplitter();
            }
        }

        public int SplitterPosition
        {
            get
            {
                int length = horizontal ? split.Width : split.Height;
                return fixedPanel == SplitFixedPanel.Panel2 ? length - split.SplitterDistance - split.SplitterWidth : split.SplitterDistance;
            }
            set { splitterPosition = value; ApplySplitter(); }
        }

        void ApplySplitter()
        {
            if (splitterPosition < 0) return;
            int length = horizontal ? split.Width : split.Height;
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? length - splitterPosition - split.SplitterWidth : splitterPosition;
            int max = length - split.Panel2MinSize - split.SplitterWidth;
            distance = Math.Max(split.Panel1MinSize, Math.Min(distance, max));
            if (distance >= split.Panel1MinSize && distance <= max && distance != split.SplitterDistance) split.SplitterDistance = distance;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!IsHandleCreated) ApplySplitter();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplySplitter();
        }

        public void BeginInit() { }
        public void EndInit() { ApplySplitter(); }
    }

    public class XtraForm : Form { }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the standard WinForms MessageBox, where DevExpress shows its own skinned dialog.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
