// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>The image of a button, menu item or caption.</summary>
    public class ImageOptions
    {
        private Image image;

        internal event EventHandler Changed;

        public Image Image
        {
            get { return image; }
            set { image = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }
}
