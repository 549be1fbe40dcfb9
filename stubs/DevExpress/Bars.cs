// Stand-in for the DevExpress controls: bars, ribbon and popup menus on WinForms ToolStrips. A BarItem makes one
// ToolStripItem for each place it is linked to (bar, ribbon group, status bar, menu); Caption, Enabled, Visibility and
// the images reach all of them. ItemClick is raised with the BarManager or RibbonControl as sender (the item when it
// has none) and the item in ItemClickEventArgs.Item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        internal BarItem Item;
        Image image, largeImage;
        public Image Image { get { return image; } set { image = value; Item?.UpdateLinks(); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; Item?.UpdateLinks(); } }
    }

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    /// <summary>A link of an item in a bar, group or menu; BeginGroup puts a separator before it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        internal event EventHandler Changed;
        public new void AddRange(IEnumerable<LinkPersistInfo> links) { base.AddRange(links); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class BarItemLinkCollection : IEnumerable<LinkPersistInfo>
    {
        readonly List<LinkPersistInfo> links = new List<LinkPersistInfo>();
        internal event EventHandler Changed;

        public int Count => links.Count;

        public LinkPersistInfo Add(BarItem item) { return Add(item, false); }
        /// <summary>
        /// The key tip is ignored in this stub, unlike DevExpress, where it becomes the key tip
        /// shown for the link during ribbon keyboard navigation.
        /// </summary>
        public LinkPersistInfo Add(BarItem item, string keyTip) { return Add(item, false); }
        /// <summary>
        /// Only item and beginGroup are used in this stub; both key tips and assignKeyTip are
        /// ignored, whereas DevExpress assigns them to the link.
        /// </summary>
        public LinkPersistInfo Add(BarItem item, bool beginGroup, string keyTip, string secondaryKeyTip, bool assignKeyTip) { return Add(item, beginGroup); }

        public LinkPersistInfo Add(BarItem item, bool beginGroup)
        {
            LinkPersistInfo link = new LinkPersistInfo(item, beginGroup);
            links.Add(link);
            Changed?.Invoke(this, EventArgs.Empty);
            return link;
        }

        public void Clear() { links.Clear(); Changed?.Invoke(this, EventArgs.Empty); }

        public IEnumerator<LinkPersistInfo> GetEnumerator() { return links.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    internal static class Links
    {
        /// <summary>Fills a ToolStrip item list with the links, raising clicks with the given sender.</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, bool inMenu, object sender)
        {
            foreach (ToolStripItem old in target.Cast<ToolStripItem>().ToList()) (old.Tag as BarItem)?.Unlink(old);
            target.Clear();
            foreach (LinkPersistInfo link in links)
            {
                ToolStripItem item = link.Item?.Link(inMenu, sender);
                if (item == null) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item);
                link.Item.UpdateLinks();
            }
        }
    }

    public class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        SuperToolTip superTip;
        readonly List<ToolStripItem> links = new List<ToolStripItem>();
        /// <summary>The BarManager or RibbonControl holding the item: the sender of ItemClick.</summary>
        internal object Manager;

        public BarItem()
        {
            ImageOptions.Item = this;
            ItemAppearance.Normal.Changed += (s, e) => UpdateLinks();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }

        public Image Glyph => ImageOptions.Image;

        public string Caption { get { return caption; } set { caption = value ?? ""; UpdateLinks(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateLinks(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateLinks(); } }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; UpdateLinks(); } }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick() { OnClick(Manager ?? this); }

        internal virtual void OnClick(object sender)
        {
            if (enabled) ItemClick?.Invoke(sender, new ItemClickEventArgs(this));
        }

        internal ToolStripItem Link(bool inMenu, object sender)
        {
            ToolStripItem item = CreateLink(inMenu);
            if (item == null) return null;
            item.Tag = this;
            object clickSender = Manager ?? sender ?? this;
            if (item is ToolStripSplitButton split) split.ButtonClick += (s, e) => OnClick(clickSender);
            else item.Click += (s, e) => OnClick(clickSender);
            links.Add(item);
            return item;
        }

        internal void Unlink(ToolStripItem item) { links.Remove(item); }

        protected virtual ToolStripItem CreateLink(bool inMenu) { return inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton(); }

        internal void UpdateLinks() { foreach (ToolStripItem item in links) Update(item); }

        protected virtual void Update(ToolStripItem item)
        {
            item.Text = caption;
            item.Enabled = enabled;
            // Only Never hides a link in this stub, so OnlyInCustomizing items stay visible at
            // runtime, unlike DevExpress, which shows them only while the bars are being
            // customized.
            item.Visible = visibility != BarItemVisibility.Never;
            item.ToolTipText = superTip?.ToString();
            item.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            // On the ribbon an item with a large image shows it above its caption; elsewhere the small image goes before it.
            bool large = item.Owner?.Parent is RibbonControl && ImageOptions.LargeImage != null;
            Image image = large ? ImageOptions.LargeImage : ImageOptions.Image ?? ImageOptions.LargeImage;
            item.Image = image;
            item.ImageScaling = ToolStripItemImageScaling.None;
            item.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            item.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text
                              : PaintStyle == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            AppearanceObject look = ItemAppearance.Normal;
            item.ForeColor = look.ForeColor != Color.Empty ? look.ForeColor : SystemColors.ControlText;
            item.BackColor = look.Options.UseBackColor && look.BackColor != Color.Empty ? look.BackColor : Color.Empty;
            item.Font = look.Font;
        }
    }

    public class BarButtonItem : BarItem
    {
        bool down;
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }

        /// <summary>Whether a Check-style button is pressed; each click toggles it.</summary>
        public bool Down { get { return down; } set { down = value; UpdateLinks(); } }

        internal override void OnClick(object sender)
        {
            // Only the Check style toggles Down in this stub; a CheckDropDown button, which
            // DevExpress also treats as a check button, never changes Down here.
            if (ButtonStyle == BarButtonStyle.Check && Enabled) Down = !down;
            base.OnClick(sender);
        }

        protected override ToolStripItem CreateLink(bool inMenu)
        {
            // Only the DropDown style with a DropDownControl gets a drop-down here; CheckDropDown
            // links become plain buttons with no drop-down, unlike DevExpress.
            if (DropDownControl == null || ButtonStyle != BarButtonStyle.DropDown) return base.CreateLink(inMenu);
            ToolStripDropDownItem item = ActAsDropDown ? new ToolStripDropDownButton() : (ToolStripDropDownItem)new ToolStripSplitButton();
            item.DropDown = DropDownControl.Strip;
            // Mono shows an item's drop-down only when it has items after DropDownOpening, before any Opening of its own.
            PopupMenu menu = DropDownControl;
            item.DropDownOpening += (s, e) => menu.Fill();
            return item;
        }

        protected override void Update(ToolStripItem item)
        {
            base.Update(item);
            if (item is ToolStripButton button) button.Checked = down;
            if (item is ToolStripMenuItem menuItem) menuItem.Checked = down;
        }
    }

    public class BarStaticItem : BarItem
    {
        public BorderStyles Border { get; set; }
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem CreateLink(bool inMenu)
        {
            return new ToolStripStatusLabel
            {
                Spring = Alignment != BarItemLinkAlignment.Right,
                TextAlign = TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight
                          : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft
            };
        }
    }

    /// <summary>An item showing a repository item: a marquee progress bar, or a picture (EditValue an Image).</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        public RepositoryItem Edit { get; set; }
        public int EditWidth = 100, EditHeight = -1;
        public bool CanOpenEdit = true, AllowRightClickInMenu = true;
        public DefaultBoolean AutoFillWidthInMenu;

        public object EditValue { get { return editValue; } set { editValue = value; UpdateLinks(); } }

        /// <summary>
        /// Only a marquee progress bar and an image are shown in this stub; any other repository
        /// item becomes a label of EditValue that cannot be edited, unlike DevExpress, which hosts
        /// the repository item's editor in the link.
        /// </summary>
        protected override ToolStripItem CreateLink(bool inMenu)
        {
            Size size = new Size(EditWidth, EditHeight > 0 ? EditHeight : 16);
            if (Edit is RepositoryItemMarqueeProgressBar marquee)
                return new ToolStripProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30, AutoSize = false, Size = size };
            return new ToolStripLabel { AutoSize = false, Size = size, ImageScaling = ToolStripItemImageScaling.SizeToFit };
        }

        protected override void Update(ToolStripItem item)
        {
            base.Update(item);
            if (item is ToolStripProgressBar) return;
            if (editValue is Image image)
            {
                item.Image = image;
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
            else
            {
                item.Text = Convert.ToString(editValue) ?? Caption;
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
        }
    }

    public class BarLinkContainerItem : BarItem
    {
        public BarLinkContainerItem() { LinksPersistInfo.Changed += (s, e) => UpdateLinks(); }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        protected override ToolStripItem CreateLink(bool inMenu) { return inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripDropDownButton(); }

        protected override void Update(ToolStripItem item)
        {
            base.Update(item);
            if (item is ToolStripDropDownItem dropDown) Links.Fill(dropDown.DropDownItems, LinksPersistInfo, true, Manager);
        }
    }

    public class BarSubItem : BarLinkContainerItem { }

    public class BarOptions
    {
        public bool AllowQuickCustomization = true, DrawDragBorder = true, UseWholeRow;
    }

    /// <summary>A tool bar (a StatusStrip when it is its manager's StatusBar) placed in the BarDockControl of its DockStyle.</summary>
    public class Bar
    {
        public string BarName = "", Text = "";
        public BarCanDockStyle CanDockStyle = BarCanDockStyle.All;
        public int DockCol, DockRow;
        public BarDockStyle DockStyle = BarDockStyle.Top;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        internal ToolStrip Strip;
    }

    public class Bars : List<Bar>
    {
        public void AddRange(Bar[] bars) { base.AddRange(bars); }
    }

    public class BarItems : List<BarItem>
    {
        readonly object manager;
        internal BarItems(object manager) { this.manager = manager; }
        public new void Add(BarItem item) { item.Manager = manager; base.Add(item); }
        public void AddRange(BarItem[] items) { foreach (BarItem item in items) Add(item); }
    }

    public class BarDockControl : Panel { }

    public class BarDockControls : List<BarDockControl> { }

    /// <summary>Builds its bars into the form's dock controls at EndInit.</summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        public BarManager() { Items = new BarItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public Bars Bars { get; } = new Bars();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// DockRow, DockCol, CanDockStyle and OptionsBar are never read in this stub: bars go in
        /// list order, and None, Standalone and Top all dock at the top, whereas DevExpress orders
        /// docked bars by DockRow and DockCol.
        /// </summary>
        public void EndInit()
        {
            foreach (Bar bar in Bars)
            {
                if (bar.Strip == null)
                {
                    bar.Strip = bar == StatusBar ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                    bar.Strip.Dock = DockStyle.Fill;
                    DockStyle dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                                   : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                    BarDockControl dockControl = DockControls.FirstOrDefault(d => d.Dock == dock);
                    if (dockControl != null)
                    {
                        dockControl.Controls.Add(bar.Strip);
                        if (dock == DockStyle.Top || dock == DockStyle.Bottom) dockControl.Height = Math.Max(dockControl.Height, 22);
                    }
                    else
                    {
                        bar.Strip.Dock = dock;
                        Form?.Controls.Add(bar.Strip);
                    }
                }
                Links.Fill(bar.Strip.Items, bar.LinksPersistInfo, false, this);
            }
        }
    }

    public class PopupMenuBase : Component, ISupportInitialize
    {
        internal readonly ContextMenuStrip Strip = new ContextMenuStrip();
        bool dirty = true;

        public PopupMenuBase()
        {
            ItemLinks.Changed += (s, e) => dirty = true;
            Strip.Opening += (s, e) => e.Cancel = Fill() == 0;
        }

        /// <summary>Fills the strip with the links when they changed; the number of its items.</summary>
        internal int Fill()
        {
            if (dirty) Links.Fill(Strip.Items, ItemLinks, true, (object)Ribbon ?? Manager);
            dirty = false;
            return Strip.Items.Count;
        }

        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
        public BarManager Manager { get; set; }

        public void AddItem(BarItem item) { ItemLinks.Add(item); }
        public void ClearLinks() { ItemLinks.Clear(); }

        public void ShowPopup(Point screenPoint) { Strip.Show(screenPoint); }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Strip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class PopupMenu : PopupMenuBase
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonImageOptions
    {
        public Padding ImagePadding { get; set; }
    }

    public class RibbonPageCategoriesOptions { public bool ShowCaptions { get; set; } = true; }

    public class RibbonQuickAccessToolbar { public bool ShowCustomizeItem { get; set; } = true; }

    /// <summary>Items the ribbon keeps for itself; the stand-in does not show them.</summary>
    public class RibbonExpandCollapseItem : BarItem
    {
        protected override ToolStripItem CreateLink(bool inMenu) { return null; }
    }

    public class RibbonSearchEditItem : RibbonExpandCollapseItem { }

    public class RibbonPageGroup
    {
        bool visible = true;
        internal event EventHandler Changed;

        public RibbonPageGroup() { ItemLinks.Changed += (s, e) => Changed?.Invoke(this, e); }

        public string Name { get; set; }
        public string Text { get; set; }
        public string KeyTip { get; set; }
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        internal event EventHandler Changed;
        public new void Add(RibbonPageGroup group) { group.Changed += (s, e) => Changed?.Invoke(this, e); base.Add(group); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup group in groups) Add(group); }
    }

    public class RibbonPage
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        internal event EventHandler Changed;
        public new void Add(RibbonPage page) { page.Groups.Changed += (s, e) => Changed?.Invoke(this, e); base.Add(page); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage page in pages) Add(page); }
    }

    /// <summary>A ribbon shown as one ToolStrip: the visible groups of the first page, one after the other, separated.</summary>
    public class RibbonControl : Control, ISupportInitialize, IDXMenuManager
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, ImageScalingSize = new Size(32, 32) };
        RibbonStatusBar statusBar;
        int initCount;

        public RibbonControl()
        {
            Items = new BarItems(this);
            Items.Add(ExpandCollapseItem);
            Pages.Changed += (s, e) => Rebuild();
            Controls.Add(strip);
            Dock = DockStyle.Top;
            Height = 100;
        }

        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public BarItems Items { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonExpandCollapseItem ExpandCollapseItem { get; } = new RibbonExpandCollapseItem();
        public RibbonSearchEditItem SearchEditItem { get; } = new RibbonSearchEditItem();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonImageOptions EmptyAreaImageOptions { get; } = new RibbonImageOptions();
        public RibbonPageCategoriesOptions OptionsPageCategories { get; } = new RibbonPageCategoriesOptions();
        public int MaxItemId { get; set; }
        public bool AllowMinimizeRibbon { get; set; } = true;
        public DefaultBoolean DrawGroupCaptions { get; set; }
        public int OptionsMenuMinWidth { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowQatLocationSelector { get; set; } = true;
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public RibbonStatusBar StatusBar
        {
            get { return statusBar; }
            set { statusBar = value; if (value != null && value.Ribbon != this) value.Ribbon = this; }
        }

        /// <summary>
        /// There are no page tabs in this stub, so pages after the first can never be shown, and
        /// ShowPageHeadersMode, the quick access toolbar and the application-button options are
        /// stored but have no effect, unlike DevExpress.
        /// </summary>
        void Rebuild()
        {
            if (initCount > 0) return;
            List<LinkPersistInfo> links = new List<LinkPersistInfo>();
            RibbonPage page = Pages.FirstOrDefault();
            if (page != null)
                foreach (RibbonPageGroup group in page.Groups.Where(g => g.Visible))
                    links.AddRange(group.ItemLinks.Select((l, i) => new LinkPersistInfo(l.Item, l.BeginGroup || (i == 0 && links.Count > 0))));
            strip.SuspendLayout();
            Links.Fill(strip.Items, links, false, this);
            strip.ResumeLayout();
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            Rebuild();
        }
    }

    /// <summary>The ribbon's status bar: a StatusStrip of its ItemLinks, docked at the bottom.</summary>
    public class RibbonStatusBar : Control
    {
        readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        RibbonControl ribbon;

        public RibbonStatusBar()
        {
            ItemLinks.Changed += (s, e) => Links.Fill(strip.Items, ItemLinks, false, (object)ribbon ?? this);
            Controls.Add(strip);
            Dock = DockStyle.Bottom;
            Height = strip.PreferredSize.Height;
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set { ribbon = value; if (value != null && value.StatusBar != this) value.StatusBar = this; }
        }
    }
}
