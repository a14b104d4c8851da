// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A panel with a caption bar showing Text; docked children fill the space below it.</summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Draws a grey caption bar with the bold Text above a bordered panel, and pads the top so
        /// docked children start below that bar.
        /// </summary>
        private const int CaptionHeight = 24;

        public GroupControl()
        {
            CaptionImageOptions = new ImageOptions();
            Padding = new Padding(2, CaptionHeight + 1, 2, 2);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>Stored only.</summary>
        public ImageOptions CaptionImageOptions { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = new Rectangle(0, 0, Width - 1, CaptionHeight);
            using (Brush brush = new SolidBrush(Color.FromArgb(235, 236, 239)))
            {
                e.Graphics.FillRectangle(brush, caption);
            }
            using (Pen pen = new Pen(Color.FromArgb(180, 180, 180)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                e.Graphics.DrawLine(pen, 0, CaptionHeight, Width - 1, CaptionHeight);
            }
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, Text, bold, new Rectangle(6, 0, Width - 12, CaptionHeight), ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
        }
    }
}
