// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A drop-down with a check box per item. Text is the checked items joined by ", ";
    /// setting Text checks the items it names (split on ',').
    /// </summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        public new RepositoryItemCheckedComboBoxEdit Properties
        {
            get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (Box == null) { base.Text = value; return; }
                HashSet<string> names = Split(value);
                SetBoxText(Join(i => names.Contains(ItemText(i))));
            }
        }

        public override object EditValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        private string ItemText(int index)
        {
            object item = Properties.Items[index];
            return item == null ? "" : item.ToString();
        }

        private static HashSet<string> Split(string text)
        {
            return new HashSet<string>((text ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0));
        }

        /// <summary>The texts of the items for which isChecked holds, in item order, joined by ", ".</summary>
        private string Join(Func<int, bool> isChecked)
        {
            List<string> parts = new List<string>();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                if (isChecked(i)) parts.Add(ItemText(i));
            }
            return string.Join(", ", parts);
        }

        internal override Control CreatePopupControl()
        {
            CheckedListBox list = new CheckedListBox();
            list.CheckOnClick = true;
            list.IntegralHeight = false;
            list.Font = Box.Font;
            HashSet<string> names = Split(Box.Text);
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                list.Items.Add(ItemText(i), names.Contains(ItemText(i)));
            }
            int rows = Math.Max(1, Math.Min(Properties.Items.Count, 12));
            list.Size = new Size(Math.Max(Width, 80), rows * list.ItemHeight + 8);
            list.ItemCheck += (s, e) =>
            {
                // Each check rewrites the text at once, so closing with Escape keeps the changes.
                // The DevExpress popup instead applies its checks only when it is accepted and
                // drops them on Escape.
                SetBoxText(Join(i => i == e.Index ? e.NewValue == CheckState.Checked : list.GetItemChecked(i)));
            };
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) ClosePopup();
            };
            return list;
        }
    }
}
