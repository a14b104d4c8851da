// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Spacing of a layout item (stored only).</summary>
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}
