// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
// A panel whose Root group describes captions, group frames and tab pages around the controls it holds.
// The controls keep the Location/Size the designer gives them, the grids growing with the panel; the panel paints around them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class CustomizationFormOptions
    {
        /// <summary>Stored only.</summary>
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>
    /// Unlike the DevExpress LayoutControl, which positions and sizes its controls from the layout
    /// tree, offers a run-time customization mode and paints with its skins, this stub only draws
    /// frames, captions and tab headers around controls placed by the designer, using fixed colours
    /// and fixed pixel margins.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        private const int FrameMargin = 8;
        private const int CaptionGap = 5;
        private const int GroupCaptionHeight = 22;
        private const int TabHeight = 24;

        private LayoutControlGroup root;
        private bool initializing;
        private readonly ToolTip toolTip = new ToolTip();
        private LayoutControlItem toolTipItem;
        private readonly Dictionary<Control, Size> gridMargins = new Dictionary<Control, Size>();

        public LayoutControl()
        {
            OptionsCustomizationForm = new CustomizationFormOptions();
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null) root.RootOwner = null;
                root = value;
                if (root != null) root.RootOwner = this;
                UpdateTabPages();
            }
        }

        public CustomizationFormOptions OptionsCustomizationForm { get; private set; }

        /// <summary>Every item and group under Root, tab pages included.</summary>
        public IEnumerable<BaseLayoutItem> Items
        {
            get { return root == null ? Enumerable.Empty<BaseLayoutItem>() : Children(root).SelectMany(Descendants); }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            // The hosted controls keep the bounds the designer gave them: anchors set on them do not
            // stretch them when this panel changes size. The grids keep their right and bottom margins.
            foreach (Control control in Controls)
            {
                control.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // Margins are recorded only for GridControls present when EndInit runs, so
                // OnLayout stretches only those; the DevExpress control resizes every item through
                // its layout instead.
                if (control is XtraGrid.GridControl) gridMargins[control] = new Size(ClientSize.Width - control.Right, ClientSize.Height - control.Bottom);
            }
            UpdateTabPages();
        }

        /// <summary>Fits the grids to the panel by their margins, the grids of hidden tab pages too.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (KeyValuePair<Control, Size> margin in gridMargins)
            {
                Control grid = margin.Key;
                grid.Size = new Size(Math.Max(0, ClientSize.Width - margin.Value.Width - grid.Left),
                                     Math.Max(0, ClientSize.Height - margin.Value.Height - grid.Top));
            }
        }

        /// <summary>With AutoSize, the panel is at least as large as the Root group's size.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (root != null) size = new Size(Math.Max(size.Width, root.Size.Width), Math.Max(size.Height, root.Size.Height));
            return size;
        }

        private static IEnumerable<BaseLayoutItem> Children(BaseLayoutItem item)
        {
            if (item is LayoutControlGroup) return ((LayoutControlGroup)item).Items;
            if (item is TabbedControlGroup) return ((TabbedControlGroup)item).TabPages;
            return Enumerable.Empty<BaseLayoutItem>();
        }

        private static IEnumerable<BaseLayoutItem> Descendants(BaseLayoutItem item)
        {
            return new[] { item }.Concat(Children(item).SelectMany(Descendants));
        }

        /// <summary>Shows the controls of the selected tab pages and hides those of the others.</summary>
        internal void UpdateTabPages()
        {
            if (initializing || root == null) return;
            SetTabVisibility(root, true, false);
            Invalidate();
        }

        private static void SetTabVisibility(BaseLayoutItem item, bool shown, bool inTabs)
        {
            LayoutControlItem ci = item as LayoutControlItem;
            if (ci != null && ci.Control != null && inTabs) ci.Control.Visible = shown;
            TabbedControlGroup tabs = item as TabbedControlGroup;
            if (tabs != null)
            {
                LayoutControlGroup selected = tabs.SelectedTabPage;
                foreach (LayoutControlGroup page in tabs.TabPages) SetTabVisibility(page, shown && page == selected, true);
                return;
            }
            foreach (BaseLayoutItem child in Children(item)) SetTabVisibility(child, shown, inTabs);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateTabPages();
        }

        #region Geometry (layout-control coordinates, from the hosted controls' bounds)

        private Font CaptionFont(BaseLayoutItem item)
        {
            return item.AppearanceItemCaption.Font ?? Font;
        }

        private bool HasCaption(LayoutControlItem item)
        {
            return item.Control != null && item.TextVisible && !string.IsNullOrEmpty(item.Text);
        }

        /// <summary>The caption box: left of the control, TextSize wide, as high as the control.</summary>
        private Rectangle CaptionBounds(LayoutControlItem item)
        {
            int width = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, CaptionFont(item)).Width;
            Rectangle c = item.Control.Bounds;
            return new Rectangle(c.Left - width - CaptionGap, c.Top, width, c.Height);
        }

        private static bool IsFramed(LayoutControlGroup group)
        {
            return group.GroupBordersVisible && !(group.Parent is TabbedControlGroup) && group.Parent != null;
        }

        private static bool ShowsCaption(LayoutControlGroup group)
        {
            return group.TextVisible && !string.IsNullOrEmpty(group.Text);
        }

        /// <summary>The bounds an item takes on screen (control, caption, frame, tab headers); empty when none.</summary>
        private Rectangle ItemBounds(BaseLayoutItem item)
        {
            LayoutControlItem ci = item as LayoutControlItem;
            if (ci != null)
            {
                if (ci.Control == null) return Rectangle.Empty;
                Rectangle r = ci.Control.Bounds;
                return HasCaption(ci) ? Rectangle.Union(r, CaptionBounds(ci)) : r;
            }
            LayoutControlGroup group = item as LayoutControlGroup;
            if (group != null) return IsFramed(group) ? FrameBounds(group) : ContentBounds(group);
            TabbedControlGroup tabs = item as TabbedControlGroup;
            if (tabs != null)
            {
                Rectangle frame = TabFrameBounds(tabs);
                if (frame.IsEmpty) return frame;
                return new Rectangle(frame.Left, frame.Top - TabHeight, frame.Width, frame.Height + TabHeight);
            }
            return Rectangle.Empty;
        }

        private Rectangle ContentBounds(BaseLayoutItem item)
        {
            Rectangle result = Rectangle.Empty;
            foreach (BaseLayoutItem child in Children(item))
            {
                Rectangle r = ItemBounds(child);
                if (r.IsEmpty) continue;
                result = result.IsEmpty ? r : Rectangle.Union(result, r);
            }
            return result;
        }

        private Rectangle FrameBounds(LayoutControlGroup group)
        {
            Rectangle r = ContentBounds(group);
            if (r.IsEmpty) return r;
            r.Inflate(FrameMargin, FrameMargin);
            if (ShowsCaption(group))
            {
                r.Y -= GroupCaptionHeight;
                r.Height += GroupCaptionHeight;
            }
            return r;
        }

        /// <summary>The frame around all pages' controls (without the tab headers).</summary>
        private Rectangle TabFrameBounds(TabbedControlGroup tabs)
        {
            Rectangle r = ContentBounds(tabs);
            if (!r.IsEmpty) r.Inflate(FrameMargin, FrameMargin);
            return r;
        }

        private List<KeyValuePair<LayoutControlGroup, Rectangle>> TabHeaders(TabbedControlGroup tabs)
        {
            List<KeyValuePair<LayoutControlGroup, Rectangle>> headers = new List<KeyValuePair<LayoutControlGroup, Rectangle>>();
            Rectangle frame = TabFrameBounds(tabs);
            if (frame.IsEmpty) return headers;
            int x = frame.Left;
            foreach (LayoutControlGroup page in tabs.TabPages)
            {
                int width = TextRenderer.MeasureText(page.Text ?? "", Font).Width + 24;
                headers.Add(new KeyValuePair<LayoutControlGroup, Rectangle>(page, new Rectangle(x, frame.Top - TabHeight, width, TabHeight)));
                x += width;
            }
            return headers;
        }

        /// <summary>Every item of a shown page (tab pages not selected left out), with its captions.</summary>
        private IEnumerable<BaseLayoutItem> ShownItems(BaseLayoutItem item)
        {
            yield return item;
            TabbedControlGroup tabs = item as TabbedControlGroup;
            IEnumerable<BaseLayoutItem> children = tabs != null
                ? (tabs.SelectedTabPage == null ? Enumerable.Empty<BaseLayoutItem>() : new BaseLayoutItem[] { tabs.SelectedTabPage })
                : Children(item);
            foreach (BaseLayoutItem child in children)
            {
                foreach (BaseLayoutItem shown in ShownItems(child)) yield return shown;
            }
        }

        private LayoutControlItem CaptionItemAt(Point p)
        {
            if (root == null) return null;
            return ShownItems(root).OfType<LayoutControlItem>().LastOrDefault(i => HasCaption(i) && CaptionBounds(i).Contains(p));
        }

        #endregion

        #region Painting and mouse

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            Graphics g = e.Graphics;
            List<BaseLayoutItem> shown = ShownItems(root).ToList();

            using (Pen border = new Pen(Color.FromArgb(190, 190, 190)))
            using (Brush band = new SolidBrush(Color.FromArgb(235, 236, 239)))
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                foreach (LayoutControlGroup group in shown.OfType<LayoutControlGroup>().Where(IsFramed))
                {
                    Rectangle frame = FrameBounds(group);
                    if (frame.IsEmpty) continue;
                    if (ShowsCaption(group))
                    {
                        Rectangle caption = new Rectangle(frame.Left, frame.Top, frame.Width, GroupCaptionHeight);
                        g.FillRectangle(band, caption);
                        g.DrawLine(border, frame.Left, frame.Top + GroupCaptionHeight, frame.Right - 1, frame.Top + GroupCaptionHeight);
                        caption.X += 6;
                        caption.Width -= 6;
                        TextRenderer.DrawText(g, group.Text, bold, caption, ForeColor,
                            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
                    }
                    g.DrawRectangle(border, frame.Left, frame.Top, frame.Width - 1, frame.Height - 1);
                }

                foreach (TabbedControlGroup tabs in shown.OfType<TabbedControlGroup>())
                {
                    Rectangle frame = TabFrameBounds(tabs);
                    if (frame.IsEmpty) continue;
                    g.DrawRectangle(border, frame.Left, frame.Top, frame.Width - 1, frame.Height - 1);
                    LayoutControlGroup selected = tabs.SelectedTabPage;
                    foreach (KeyValuePair<LayoutControlGroup, Rectangle> header in TabHeaders(tabs))
                    {
                        Rectangle r = header.Value;
                        bool isSelected = header.Key == selected;
                        if (!isSelected) { r.Y += 2; r.Height -= 2; g.FillRectangle(band, r); }
                        else using (Brush back = new SolidBrush(BackColor)) g.FillRectangle(back, r.X, r.Y, r.Width, r.Height + 1);
                        g.DrawLine(border, r.Left, r.Bottom, r.Left, r.Top);
                        g.DrawLine(border, r.Left, r.Top, r.Right, r.Top);
                        g.DrawLine(border, r.Right, r.Top, r.Right, r.Bottom);
                        TextRenderer.DrawText(g, header.Key.Text, isSelected ? bold : Font, r, ForeColor,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
                    }
                }
            }

            foreach (LayoutControlItem item in shown.OfType<LayoutControlItem>().Where(HasCaption))
            {
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.NoClipping;
                switch (item.AppearanceItemCaption.TextOptions.HAlignment)
                {
                    case HorzAlignment.Far: flags |= TextFormatFlags.Right; break;
                    case HorzAlignment.Center: flags |= TextFormatFlags.HorizontalCenter; break;
                    default: flags |= TextFormatFlags.Left; break;
                }
                Color color = item.AppearanceItemCaption.ForeColor.IsEmpty ? ForeColor : item.AppearanceItemCaption.ForeColor;
                TextRenderer.DrawText(g, item.Text, CaptionFont(item), CaptionBounds(item), color, flags);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (root == null || e.Button != MouseButtons.Left) return;
            foreach (TabbedControlGroup tabs in ShownItems(root).OfType<TabbedControlGroup>().ToList())
            {
                foreach (KeyValuePair<LayoutControlGroup, Rectangle> header in TabHeaders(tabs))
                {
                    if (header.Value.Contains(e.Location))
                    {
                        if (tabs.SelectedTabPage != header.Key) tabs.SelectedTabPage = header.Key;
                        return;
                    }
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            LayoutControlItem item = CaptionItemAt(e.Location);
            if (item != null) item.OnDoubleClick();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            LayoutControlItem item = CaptionItemAt(e.Location);
            if (item == toolTipItem) return;
            toolTipItem = item;
            if (item != null && !string.IsNullOrEmpty(item.OptionsToolTip.ToolTip))
                toolTip.Show(item.OptionsToolTip.ToolTip, this, e.X + 12, e.Y + 18, 5000);
            else
                toolTip.Hide(this);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            toolTipItem = null;
            toolTip.Hide(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
