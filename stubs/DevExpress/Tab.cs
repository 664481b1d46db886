// Stand-in for the DevExpress XtraTab (not served by any registry): a TabControl whose pages can be hidden.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;

        internal XtraTabControl Owner { get; set; }

        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                pageVisible = value;
                Owner?.SyncPages();
            }
        }
    }

    // Every page, hidden ones included; the TabControl shows the visible ones in this order.
    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, XtraTabPage page)
        {
            page.Owner = owner;
            base.InsertItem(index, page);
            owner.SyncPages();
        }

        protected override void RemoveItem(int index)
        {
            XtraTabPage page = this[index];
            base.RemoveItem(index);
            page.Owner = null;
            owner.TabPagesShown.Remove(page);
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage previous;
        private bool syncing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>
        /// This hides TabControl.TabPages. It holds every page, and only pages with PageVisible set
        /// go into the base TabPages. DevExpress's XtraTabControl is not a WinForms TabControl.
        /// </summary>
        public new XtraTabPageCollection TabPages { get; }

        internal TabPageCollection TabPagesShown => base.TabPages;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        internal void SyncPages()
        {
            var shown = TabPages.Where(p => p.PageVisible).ToList();
            if (shown.SequenceEqual(base.TabPages.Cast<TabPage>()))
                return;
            TabPage selected = SelectedTab;
            // The flag ignores the base SelectedIndexChanged calls raised while the pages are
            // cleared and added again, so SelectedPageChanged fires at most once per sync.
            syncing = true;
            base.TabPages.Clear();
            foreach (XtraTabPage page in shown)
                base.TabPages.Add(page);
            if (selected != null && shown.Contains(selected))
                SelectedTab = selected;
            syncing = false;
            RaiseIfChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing)
                RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            XtraTabPage page = SelectedTabPage;
            if (page == previous)
                return;
            XtraTabPage prev = previous;
            previous = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
