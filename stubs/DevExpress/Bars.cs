// Stand-in for the DevExpress XtraBars items and menus (not served by any registry): built on WinForms.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarLinkUserDefines { None, Caption, Width, PaintStyle }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public Size DisabledSvgImageSize { get; set; }
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    // Links of a group, status bar or menu; when a host is given each link shows as a control in it.
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        private readonly Control host;

        public BarItemLinkCollection(Control host = null)
        {
            this.host = host;
        }

        public BarItemLink Add(BarItem item)
        {
            var link = new BarItemLink(item);
            Add(link);
            return link;
        }

        protected override void InsertItem(int index, BarItemLink link)
        {
            base.InsertItem(index, link);
            if (host != null)
            {
                Control c = link.Item.CreateLinkControl(link);
                host.Controls.Add(c);
                host.Controls.SetChildIndex(c, index);
            }
        }

        protected override void RemoveItem(int index)
        {
            if (host != null)
                host.Controls.RemoveAt(index);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            host?.Controls.Clear();
            base.ClearItems();
        }
    }

    /// <summary>
    /// Only holds items. A DevExpress BarManager also hosts and docks bars on a form, which this
    /// stub does not do.
    /// </summary>
    public class BarManager : Component
    {
        public Collection<BarItem> Items { get; } = new Collection<BarItem>();
    }

    public class BarItem : Component
    {
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;

        public event ItemClickEventHandler ItemClick;

        internal event EventHandler Changed;

        public string Caption
        {
            get => caption;
            set { caption = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public BarItemVisibility Visibility
        {
            get => visibility;
            set { visibility = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public SuperToolTip SuperTip { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }

        public void PerformClick()
        {
            OnClick(null);
        }

        internal void OnClick(BarItemLink link)
        {
            if (Enabled)
                ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        internal bool ShownAtRuntime => Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;

        /// <summary>
        /// Each link becomes a WinForms Button in the host (a Label for BarStaticItem), whereas
        /// DevExpress draws links inside its own bar controls.
        /// </summary>
        internal virtual Control CreateLinkControl(BarItemLink link)
        {
            var button = new Button { AutoSize = true, Name = Name };
            Sync(button);
            button.Click += (s, e) => OnClick(link);
            return button;
        }

        internal void Sync(Control c)
        {
            void apply()
            {
                c.Text = Caption;
                c.Enabled = Enabled;
                c.Visible = ShownAtRuntime;
            }
            apply();
            Changed += (s, e) => apply();
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override Control CreateLinkControl(BarItemLink link)
        {
            var label = new Label { AutoSize = true, Name = Name };
            Sync(label);
            return label;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        /// <summary>
        /// userDefine and visible are ignored here. In DevExpress, a link persisted with visible
        /// set to false is not shown.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, bool visible, BarItem item, bool beginGroup)
            : this(item, beginGroup)
        {
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        private readonly BarItemLinkCollection links;

        internal LinksInfo(BarItemLinkCollection links)
        {
            this.links = links;
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos)
            {
                Add(info);
                links.Add(new BarItemLink(info.Item) { BeginGroup = info.BeginGroup });
            }
        }
    }

    // A button that opens a menu of its links.
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }

        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item);
        }

        internal override Control CreateLinkControl(BarItemLink link)
        {
            var button = (Button)base.CreateLinkControl(link);
            button.Click += (s, e) => PopupMenu.ShowLinks(ItemLinks, button, new Point(0, button.Height));
            return button;
        }
    }

    public class PopupMenu : Component
    {
        public PopupMenu()
        {
        }

        public PopupMenu(IContainer container)
        {
            container?.Add(this);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        internal static void ShowLinks(BarItemLinkCollection links, Control owner, Point at)
        {
            var menu = new ContextMenuStrip();
            foreach (BarItemLink link in links)
            {
                if (!link.Item.ShownAtRuntime)
                    continue;
                if (link.BeginGroup && menu.Items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());
                BarItemLink l = link;
                var mi = new ToolStripMenuItem(l.Item.Caption) { Enabled = l.Item.Enabled };
                mi.Click += (s, e) => l.Item.OnClick(l);
                menu.Items.Add(mi);
            }
            if (owner != null)
                menu.Show(owner, at);
            else
                menu.Show(at);
        }
    }
}
