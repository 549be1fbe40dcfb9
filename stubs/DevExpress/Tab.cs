// Stand-in for the DevExpress controls: the tab control. TabPages keeps every page; a page whose PageVisible is false
// stays in TabPages but its tab is taken off the WinForms TabControl underneath.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;

        public PageAppearance Appearance { get; } = new PageAppearance();

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                Owner?.ShowPages();
            }
        }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>, IEnumerable
    {
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count => pages.Count;
        public XtraTabPage this[int index] => pages[index];

        public XtraTabPage Add(XtraTabPage page)
        {
            page.Owner = owner;
            pages.Add(page);
            owner.ShowPages();
            return page;
        }

        public void AddRange(XtraTabPage[] newPages) { foreach (XtraTabPage page in newPages) Add(page); }

        public void Remove(XtraTabPage page)
        {
            if (!pages.Remove(page)) return;
            page.Owner = null;
            owner.ShowPages();
        }

        public void Clear()
        {
            pages.ForEach(p => p.Owner = null);
            pages.Clear();
            owner.ShowPages();
        }

        public int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>A WinForms TabControl showing the visible pages of TabPages, in their order; the header colour follows Appearance.Header.ForeColor.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage shownPage;
        bool showing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public new XtraTabPageCollection TabPages { get; }

        /// <summary>
        /// Only kept in this stub, and nothing in this class reads it, whereas DevExpress's tab
        /// control shows the tool-tips of its pages and headers through its ToolTipController.
        /// </summary>
        public Utils.ToolTipController ToolTipController { get; set; }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && value.PageVisible && base.TabPages.Contains(value)) SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        /// <summary>Brings the WinForms tabs in line with the visible pages of TabPages.</summary>
        internal void ShowPages()
        {
            XtraTabPage selected = SelectedTabPage;
            List<XtraTabPage> visible = TabPages.Where(p => p.PageVisible).ToList();
            if (base.TabPages.Cast<TabPage>().SequenceEqual(visible)) return;
            showing = true;
            SuspendLayout();
            // Only the tabs that change go off or on: under Mono, taking off the page that holds the focus throws.
            foreach (TabPage page in base.TabPages.Cast<TabPage>().Except(visible).ToList()) base.TabPages.Remove(page);
            for (int i = 0; i < visible.Count; i++)
                if (i == base.TabPages.Count || base.TabPages[i] != visible[i]) base.TabPages.Insert(i, visible[i]);
            if (selected != null && visible.Contains(selected)) SelectedTab = selected;
            ResumeLayout();
            showing = false;
            RaiseIfChanged();
        }

        void RaiseIfChanged()
        {
            XtraTabPage page = SelectedTabPage;
            if (page == shownPage) return;
            shownPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(page));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!showing) RaiseIfChanged();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= base.TabPages.Count) return;
            XtraTabPage page = base.TabPages[e.Index] as XtraTabPage;
            Color color = page?.Appearance.Header.ForeColor ?? Color.Empty;
            TextRenderer.DrawText(e.Graphics, base.TabPages[e.Index].Text, Font, e.Bounds,
                color == Color.Empty ? SystemColors.ControlText : color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each page added between them goes onto
        /// the tabs at once; in DevExpress the control holds back its updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
