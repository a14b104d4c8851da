// Stand-in for the DevExpress WinForms grid, built on plain Windows Forms for this program:
// the display format of a grid column or a date editor.
using System;

namespace DevExpress.Utils
{
    /// <summary>A .NET format string applied to IFormattable values (e.g. "yyyy-MM-dd HH:mm:ss").</summary>
    public class FormatInfo
    {
        private string formatString = "";

        /// <summary>The format string; empty means the value's own text.</summary>
        public string FormatString
        {
            get { return formatString; }
            set
            {
                formatString = value ?? "";
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Raised when FormatString changes (the grid redraws its cells).</summary>
        internal event EventHandler Changed;

        /// <summary>The value's text with this format applied.</summary>
        internal string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (formatString.Length > 0 && value is IFormattable f) return f.ToString(formatString, null);
            return Convert.ToString(value);
        }
    }
}
