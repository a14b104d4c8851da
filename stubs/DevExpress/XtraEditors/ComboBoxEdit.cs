// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A text box with a list of items. SelectedIndex follows the text (the first item with that text, -1 when none);
    /// typing is allowed unless Properties.TextEditStyle is DisableTextEditor.
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private int selectedIndex = -1;

        public ComboBoxEdit()
        {
            Properties.Items.Changed += (s, e) => UpdateSelectedIndex();
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                int index = value >= 0 && value < Properties.Items.Count ? value : -1;
                bool changed = index != selectedIndex;
                selectedIndex = index;
                SetBoxText(index >= 0 ? ItemText(index) : "");
                if (changed) OnSelectedIndexChanged();
            }
        }

        /// <summary>The selected item, or the typed text when it matches none.</summary>
        public override object EditValue
        {
            get { return selectedIndex >= 0 ? Properties.Items[selectedIndex] : Text; }
            // Only the value's text is kept here, and the getter then returns the first item with
            // that text. A DevExpress ComboBoxEdit keeps the assigned object itself as EditValue.
            set { Text = value == null ? "" : value.ToString(); }
        }

        protected virtual void OnSelectedIndexChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void OnBoxTextChanged()
        {
            base.OnBoxTextChanged();
            UpdateSelectedIndex();
        }

        private string ItemText(int index)
        {
            object item = Properties.Items[index];
            return item == null ? "" : item.ToString();
        }

        private void UpdateSelectedIndex()
        {
            string text = Text;
            int index = -1;
            if (selectedIndex >= 0 && selectedIndex < Properties.Items.Count && ItemText(selectedIndex) == text)
            {
                index = selectedIndex;
            }
            else if (text.Length > 0)
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    if (ItemText(i) == text) { index = i; break; }
                }
            }
            if (index == selectedIndex) return;
            selectedIndex = index;
            OnSelectedIndexChanged();
        }

        internal override void OnBoxKeyDown(KeyEventArgs e)
        {
            base.OnBoxKeyDown(e);
            if (e.Handled || e.Alt || ReadOnly || Properties.Items.Count == 0) return;
            if (e.KeyCode == Keys.Down)
            {
                SelectedIndex = Math.Min(selectedIndex + 1, Properties.Items.Count - 1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                SelectedIndex = Math.Max(selectedIndex - 1, 0);
                e.Handled = true;
            }
        }

        internal override Control CreatePopupControl()
        {
            ListBox list = new ListBox();
            list.IntegralHeight = false;
            list.Font = Box.Font;
            for (int i = 0; i < Properties.Items.Count; i++) list.Items.Add(ItemText(i));
            if (selectedIndex >= 0) list.SelectedIndex = selectedIndex;
            int rows = Math.Max(1, Math.Min(Properties.Items.Count, 12));
            list.Size = new Size(Math.Max(Width, 60), rows * list.ItemHeight + 6);
            list.MouseClick += (s, e) =>
            {
                int index = list.IndexFromPoint(e.Location);
                if (index < 0) return;
                ClosePopup();
                SelectedIndex = index;
            };
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && list.SelectedIndex >= 0)
                {
                    int index = list.SelectedIndex;
                    ClosePopup();
                    SelectedIndex = index;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    ClosePopup();
                }
            };
            return list;
        }
    }
}
