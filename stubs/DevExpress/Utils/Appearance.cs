// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
// Appearance settings the designers and helpers set on editors and layout captions.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum DefaultBoolean { True, False, Default }

    public class TextOptions
    {
        private HorzAlignment hAlignment = HorzAlignment.Default;

        internal event EventHandler Changed;

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Font, colours and alignment; the owner repaints when one of them changes.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor = Color.Empty;
        private Color backColor = Color.Empty;

        internal event EventHandler Changed;

        public AppearanceObject()
        {
            TextOptions = new TextOptions();
            TextOptions.Changed += (s, e) => OnChanged();
            Options = new AppearanceOptions();
        }

        public Font Font
        {
            get { return font; }
            set { font = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public TextOptions TextOptions { get; private set; }

        public AppearanceOptions Options { get; private set; }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
