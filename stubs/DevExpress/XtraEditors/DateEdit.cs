// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A date box: shows the date with Properties.DisplayFormat (default yyyy-MM-dd); a typed date is read
    /// on leaving the box or on Enter; the drop-down is a calendar. EditValue null means empty.
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        private DateTime? value;

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        /// <summary>The date; DateTime.MinValue while empty.</summary>
        public DateTime DateTime
        {
            get { return value ?? DateTime.MinValue; }
            set { SetValue(value); }
        }

        public override object EditValue
        {
            get { return value.HasValue ? (object)value.Value : null; }
            set { SetValue(ToDate(value)); }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (Box == null) { base.Text = value; return; }
                SetValue(Parse(value));
            }
        }

        private string DisplayText
        {
            get
            {
                if (!value.HasValue) return "";
                string format = Properties.DisplayFormat.FormatString;
                return value.Value.ToString(string.IsNullOrEmpty(format) ? "yyyy-MM-dd" : format);
            }
        }

        private void SetValue(DateTime? date)
        {
            bool changed = date != value;
            value = date;
            SetBoxText(DisplayText);
            if (changed) OnEditValueChanged();
        }

        private static DateTime? ToDate(object o)
        {
            if (o == null || o is DBNull) return null;
            if (o is DateTime) return (DateTime)o;
            return Parse(o.ToString());
        }

        private static DateTime? Parse(string text, params string[] formats)
        {
            text = (text ?? "").Trim();
            if (text.Length == 0) return null;
            DateTime d;
            foreach (string f in formats)
            {
                if (!string.IsNullOrEmpty(f) && DateTime.TryParseExact(text, f, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            }
            if (DateTime.TryParse(text, out d)) return d;
            return null;
        }

        /// <summary>Takes the typed text as the date; text that is no date is put back as it was.</summary>
        private void CommitText()
        {
            if (Box.Text == DisplayText) return;
            DateTime? d = Parse(Box.Text, Properties.EditFormat.FormatString, Properties.DisplayFormat.FormatString);
            if (d.HasValue || Box.Text.Trim().Length == 0) SetValue(d);
            else SetBoxText(DisplayText);
        }

        /// <summary>Typing only changes the text; the value changes when the text is taken.</summary>
        internal override void OnBoxTextChanged()
        {
            OnTextChanged(EventArgs.Empty);
        }

        internal override void OnBoxKeyDown(KeyEventArgs e)
        {
            base.OnBoxKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter) CommitText();
        }

        protected override void OnLeave(EventArgs e)
        {
            CommitText();
            base.OnLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The display format may be set after the date (the helpers set it at load): show it anew.
            if (!Box.Focused && Box.Text != DisplayText) SetBoxText(DisplayText);
            base.OnPaint(e);
        }

        internal override Control CreatePopupControl()
        {
            MonthCalendar calendar = new MonthCalendar();
            calendar.MaxSelectionCount = 1;
            calendar.SetDate(value.HasValue ? value.Value.Date : DateTime.Today);
            calendar.DateSelected += (s, e) =>
            {
                TimeSpan time = value.HasValue ? value.Value.TimeOfDay : TimeSpan.Zero;
                ClosePopup();
                SetValue(e.Start.Date + time);
            };
            calendar.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) ClosePopup(); };
            return calendar;
        }
    }
}
