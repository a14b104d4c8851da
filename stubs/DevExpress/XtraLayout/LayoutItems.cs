// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
// The items of a layout control: captioned control items, groups and tabbed groups. Their own
// Location/Size (group-relative) are only stored; the hosted controls keep their own bounds.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text = "";
        private bool textVisible = true;
        private Size textSize;

        public BaseLayoutItem()
        {
            AppearanceItemCaption = new AppearanceObject();
            AppearanceItemCaption.Changed += (s, e) => Refresh();
        }

        /// <summary>The group (or tabbed group) holding this item.</summary>
        public BaseLayoutItem Parent { get; internal set; }

        /// <summary>Set on the root group.</summary>
        internal LayoutControl RootOwner { get; set; }

        /// <summary>The layout control this item is shown in.</summary>
        public LayoutControl Owner
        {
            get
            {
                BaseLayoutItem item = this;
                while (item.Parent != null) item = item.Parent;
                return item.RootOwner;
            }
        }

        public string Name { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Refresh(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; Refresh(); }
        }

        /// <summary>Width of the caption left of the control (0: as wide as the text).</summary>
        public Size TextSize
        {
            get { return textSize; }
            set { textSize = value; Refresh(); }
        }

        /// <summary>Caption font and alignment (HAlignment Far: right-aligned next to the control).</summary>
        public AppearanceObject AppearanceItemCaption { get; private set; }

        public Point Location { get; set; }
        public Size Size { get; set; }
        public Utils.Padding Spacing { get; set; }
        public string CustomizationFormText { get; set; }
        public bool AllowHotTrack { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        internal void Refresh()
        {
            LayoutControl owner = Owner;
            if (owner != null) owner.Invalidate();
        }
    }

    public class LayoutItemToolTipOptions
    {
        private readonly BaseLayoutItem item;
        private string toolTip = "";

        internal LayoutItemToolTipOptions(BaseLayoutItem item)
        {
            this.item = item;
        }

        /// <summary>Shown while the mouse is over the item's caption.</summary>
        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value ?? ""; item.Refresh(); }
        }
    }

    /// <summary>An item hosting one control, with a caption drawn left of it.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        public LayoutControlItem()
        {
            OptionsToolTip = new LayoutItemToolTipOptions(this);
        }

        public Control Control
        {
            get { return control; }
            set { control = value; Refresh(); }
        }

        /// <summary>Stored only.</summary>
        public ContentAlignment ControlAlignment { get; set; }

        public LayoutItemToolTipOptions OptionsToolTip { get; private set; }

        /// <summary>Raised by a double-click on the item's caption.</summary>
        public event EventHandler DoubleClick;

        internal void OnDoubleClick()
        {
            DoubleClick?.Invoke(this, EventArgs.Empty);
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    /// <summary>Items of a group; adding one makes the group its parent.</summary>
    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        private readonly BaseLayoutItem owner;

        internal LayoutItemCollection(BaseLayoutItem owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items) Add(item);
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.Refresh();
        }
    }

    /// <summary>A group of items; with GroupBordersVisible it is framed, with its Text as the caption.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        private bool groupBordersVisible = true;

        public LayoutControlGroup()
        {
            Items = new LayoutItemCollection(this);
            CaptionImageOptions = new ImageOptions();
        }

        public LayoutItemCollection Items { get; private set; }

        public bool GroupBordersVisible
        {
            get { return groupBordersVisible; }
            set { groupBordersVisible = value; Refresh(); }
        }

        /// <summary>Stored only.</summary>
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        /// <summary>Stored only.</summary>
        public ImageOptions CaptionImageOptions { get; private set; }
    }

    /// <summary>Pages of a tabbed group.</summary>
    public class TabbedGroupPageCollection : Collection<LayoutControlGroup>
    {
        private readonly TabbedControlGroup owner;

        internal TabbedGroupPageCollection(TabbedControlGroup owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseLayoutItem[] pages)
        {
            foreach (BaseLayoutItem page in pages) Add((LayoutControlGroup)page);
        }

        protected override void InsertItem(int index, LayoutControlGroup page)
        {
            base.InsertItem(index, page);
            page.Parent = owner;
            owner.PageChanged();
        }
    }

    /// <summary>A tab header per page; only the selected page's controls are shown.</summary>
    public class TabbedControlGroup : BaseLayoutItem
    {
        private LayoutControlGroup selected;
        private int pendingIndex = -1;

        public TabbedControlGroup()
        {
            TabPages = new TabbedGroupPageCollection(this);
        }

        public TabbedGroupPageCollection TabPages { get; private set; }

        public LayoutControlGroup SelectedTabPage
        {
            get
            {
                if (selected != null && TabPages.Contains(selected)) return selected;
                if (pendingIndex >= 0 && pendingIndex < TabPages.Count) return TabPages[pendingIndex];
                return TabPages.Count > 0 ? TabPages[0] : null;
            }
            set
            {
                selected = value;
                pendingIndex = -1;
                PageChanged();
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(SelectedTabPage); }
            set
            {
                if (value >= 0 && value < TabPages.Count) selected = TabPages[value];
                else { selected = null; pendingIndex = value; }
                PageChanged();
            }
        }

        internal void PageChanged()
        {
            LayoutControl owner = Owner;
            if (owner != null) owner.UpdateTabPages();
        }
    }
}
