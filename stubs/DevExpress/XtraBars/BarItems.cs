// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
// Menu items, their manager and the (empty) dock controls the designers place on the forms.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A menu entry: Caption, image, and ItemClick when chosen.</summary>
    public class BarItem : Component
    {
        public BarItem()
        {
            Caption = "";
            ImageOptions = new ImageOptions();
        }

        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public ImageOptions ImageOptions { get; private set; }
        public BarManager Manager { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal void OnItemClick()
        {
            ItemClick?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A menu entry showing a check mark while Checked.</summary>
    public class BarCheckItem : BarItem
    {
        public bool Checked { get; set; }
    }

    /// <summary>The items of a manager; adding one sets its Manager.</summary>
    public class BarItems : Collection<BarItem>
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items) Add(item);
        }

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }

    public class BarDockControlCollection : Collection<BarDockControl>
    {
    }

    /// <summary>Holds the menu items of a form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
            Items = new BarItems(this);
            DockControls = new BarDockControlCollection();
        }

        public BarManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public BarItems Items { get; private set; }

        /// <summary>Stored only.</summary>
        public Control Form { get; set; }

        public BarDockControlCollection DockControls { get; private set; }

        /// <summary>Stored only.</summary>
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>An empty docked strip (this program shows no bars in it).</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }
}
