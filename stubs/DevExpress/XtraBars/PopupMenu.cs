// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    /// <summary>The items a popup menu shows, in order.</summary>
    public class BarItemLinkCollection : Collection<BarItem>
    {
    }

    public class LinksPersistInfoCollection : Collection<LinkPersistInfo>
    {
        private readonly PopupMenu menu;

        internal LinksPersistInfoCollection(PopupMenu menu)
        {
            this.menu = menu;
        }

        /// <summary>Adds the items as links of the menu.</summary>
        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos)
            {
                Add(info);
                menu.ItemLinks.Add(info.Item);
            }
        }
    }

    /// <summary>A context menu of bar items, shown with ShowPopup.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip strip;

        public PopupMenu()
        {
            ItemLinks = new BarItemLinkCollection();
            LinksPersistInfo = new LinksPersistInfoCollection(this);
            MenuCaption = "";
        }

        public PopupMenu(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public BarManager Manager { get; set; }
        /// <summary>
        /// Here the collection holds the BarItems themselves, whereas the DevExpress ItemLinks
        /// collection holds BarItemLink objects that wrap the items.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get; private set; }
        public LinksPersistInfoCollection LinksPersistInfo { get; private set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public int MinWidth { get; set; }
        public string Name { get; set; }

        /// <summary>Shows the item in the menu and puts it into Manager.Items.</summary>
        public void AddItem(BarItem item)
        {
            ItemLinks.Add(item);
            if (Manager != null && !Manager.Items.Contains(item)) Manager.Items.Add(item);
        }

        /// <summary>Shows the linked items (hidden ones left out) at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            if (strip == null) strip = new ContextMenuStrip();
            strip.Items.Clear();
            strip.MinimumSize = new Size(MinWidth, 0);
            if (ShowCaption && !string.IsNullOrEmpty(MenuCaption))
            {
                ToolStripLabel caption = new ToolStripLabel(MenuCaption);
                caption.Font = new Font(strip.Font, FontStyle.Bold);
                strip.Items.Add(caption);
                strip.Items.Add(new ToolStripSeparator());
            }
            foreach (BarItem item in ItemLinks)
            {
                if (item.Visibility == BarItemVisibility.Never || item.Visibility == BarItemVisibility.OnlyInCustomizing) continue;
                ToolStripMenuItem entry = new ToolStripMenuItem(item.Caption, item.ImageOptions.Image);
                BarCheckItem check = item as BarCheckItem;
                if (check != null) entry.Checked = check.Checked;
                BarItem clicked = item;
                // A click here only raises ItemClick and leaves Checked as it was, unlike a
                // DevExpress BarCheckItem, which flips its Checked state when clicked.
                entry.Click += (s, e) => clicked.OnItemClick();
                strip.Items.Add(entry);
            }
            if (strip.Items.Count == 0) return;
            strip.Show(screenPoint);
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && strip != null) strip.Dispose();
            base.Dispose(disposing);
        }
    }
}
