// Stand-in for the DevExpress ribbon (not served by any registry): built on WinForms; pages are tabs, groups are group boxes of buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public class RibbonBarManager : BarManager
    {
        public RibbonBarManager(RibbonControl ribbon)
        {
            Ribbon = ribbon;
        }

        public RibbonControl Ribbon { get; }
    }

    public class RibbonSearchEditItem
    {
        public BarItemLinkAlignment Alignment { get; set; }
        public int EditWidth { get; set; }
        public int Id { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonBarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        private readonly TabControl tabs;

        internal RibbonPageCollection(TabControl tabs)
        {
            this.tabs = tabs;
        }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, RibbonPage page)
        {
            base.InsertItem(index, page);
            Sync();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Sync();
        }

        // TabPages.Insert is unreliable before the handle exists, so the tabs are laid out again.
        private void Sync()
        {
            TabPage selected = tabs.SelectedTab;
            tabs.TabPages.Clear();
            foreach (RibbonPage page in this)
                tabs.TabPages.Add(page);
            if (selected != null && Contains(selected as RibbonPage))
                tabs.SelectedTab = selected;
        }
    }

    public class RibbonControl : Control, ISupportInitialize, IDXMenuManager
    {
        /// <summary>
        /// Unlike DevExpress, which paints its own ribbon, this stub shows the pages as tabs of a
        /// plain TabControl that fills the control, and the control's height is fixed at 143.
        /// </summary>
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 143;
            Controls.Add(tabs);
            Pages = new RibbonPageCollection(tabs);
            Manager = new RibbonBarManager(this);
        }

        public RibbonPageCollection Pages { get; }
        /// <summary>
        /// Items is a plain collection here and puts nothing on screen.
        /// </summary>
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RibbonBarManager Manager { get; }
        public BarItemImageOptions ApplicationButtonImageOptions { get; } = new BarItemImageOptions();
        public string ApplicationCaption { get; set; }
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public RibbonSearchEditItem SearchEditItem { get; } = new RibbonSearchEditItem();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public int MaxItemId { get; set; }
        public object LargeImages { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        private readonly Control host;

        internal RibbonPageGroupCollection(Control host)
        {
            this.host = host;
        }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
                Add(group);
        }

        protected override void InsertItem(int index, RibbonPageGroup group)
        {
            base.InsertItem(index, group);
            // Each group becomes a child control of the page's FlowLayoutPanel, and SetChildIndex
            // keeps the flow order equal to the collection order. In DevExpress, groups are not
            // controls.
            host.Controls.Add(group);
            host.Controls.SetChildIndex(group, index);
        }

        protected override void RemoveItem(int index)
        {
            host.Controls.Remove(this[index]);
            base.RemoveItem(index);
        }
    }

    /// <summary>
    /// RibbonPage is a WinForms TabPage in this stub, unlike DevExpress, where pages are components
    /// drawn by the ribbon.
    /// </summary>
    public class RibbonPage : TabPage
    {
        public RibbonPage()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
            Controls.Add(panel);
            Groups = new RibbonPageGroupCollection(panel);
        }

        public RibbonPage(string text) : this()
        {
            Text = text;
        }

        public RibbonPageGroupCollection Groups { get; }
    }

    public class RibbonPageGroup : GroupBox
    {
        public RibbonPageGroup()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var panel = new FlowLayoutPanel { Location = new System.Drawing.Point(3, 18), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            Controls.Add(panel);
            ItemLinks = new BarItemLinkCollection(panel);
        }

        public RibbonPageGroup(string text) : this()
        {
            Text = text;
        }

        public BarItemLinkCollection ItemLinks { get; }
    }

    public class RibbonStatusBar : FlowLayoutPanel
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
            ItemLinks = new BarItemLinkCollection(this);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }
    }

    public class ApplicationMenu : PopupMenu, ISupportInitialize
    {
        public ApplicationMenu()
        {
        }

        public ApplicationMenu(IContainer container) : base(container)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }
}
