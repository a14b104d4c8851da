// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
// Buttons: a plain button with image and font, and one with a drop-down arrow part.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace DevExpress.XtraEditors
{
    /// <summary>A button showing Text, ImageOptions.Image and Appearance.Font.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions = new ImageOptions();
            ImageOptions.Changed += (s, e) => Image = ImageOptions.Image;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
            TextImageRelation = TextImageRelation.ImageBeforeText;
            UseVisualStyleBackColor = true;
        }

        public ImageOptions ImageOptions { get; private set; }

        public AppearanceObject Appearance { get; private set; }

        /// <summary>Stored only.</summary>
        public object StyleController { get; set; }

        private void ApplyAppearance()
        {
            if (Appearance.Font != null) Font = Appearance.Font;
            if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
        }
    }

    public class ShowDropDownControlEventArgs : EventArgs
    {
    }

    public delegate void ShowDropDownControlEventHandler(object sender, ShowDropDownControlEventArgs e);

    /// <summary>
    /// A button with an arrow part on its right: a click on the body raises Click; a click on the arrow
    /// raises ShowDropDownControl and then shows DropDownControl under the button.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 18;
        private int mouseDownX = -1;

        public DropDownButton()
        {
            Padding = new Padding(0, 0, ArrowWidth, 0);
        }

        public PopupMenu DropDownControl { get; set; }

        /// <summary>Stored only.</summary>
        public BarManager MenuManager { get; set; }

        public event ShowDropDownControlEventHandler ShowDropDownControl;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            mouseDownX = e.X;
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            bool onArrow = mouseDownX >= Width - ArrowWidth;
            mouseDownX = -1;
            if (!onArrow)
            {
                base.OnClick(e);
                return;
            }
            ShowDropDownControl?.Invoke(this, new ShowDropDownControlEventArgs());
            if (DropDownControl != null) DropDownControl.ShowPopup(PointToScreen(new Point(0, Height)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - ArrowWidth;
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                e.Graphics.DrawLine(pen, x, 6, x, Height - 7);
            }
            int cx = x + ArrowWidth / 2, cy = Height / 2;
            using (Brush brush = new SolidBrush(color))
            {
                e.Graphics.FillPolygon(brush, new[] { new Point(cx - 4, cy - 2), new Point(cx + 5, cy - 2), new Point(cx, cy + 3) });
            }
        }
    }
}
