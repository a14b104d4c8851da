// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A text box whose drop-down lists the rows of Properties.DataSource in the columns of Properties.PopupView.
    /// Picking a row sets EditValue to its ValueMember and shows its DisplayMember; typed text that matches
    /// no row's DisplayMember becomes the EditValue itself.
    /// </summary>
    public class GridLookUpEdit : PopupBaseEdit
    {
        /// <summary>
        /// Keeps EditValue separate from the box text. Rows are found by comparing the text form of
        /// a field. The drop-down is a read-only DataGridView filled row by row, with each row
        /// tagged by its DataRowView. Picking a row closes the popup and then sets both text and
        /// value.
        /// </summary>
        private object editValue;

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemGridLookUpEdit();
        }

        public new RepositoryItemGridLookUpEdit Properties
        {
            get { return (RepositoryItemGridLookUpEdit)base.Properties; }
        }

        public override object EditValue
        {
            get { return editValue; }
            set
            {
                DataRowView row = FindRow(ValueField, value);
                if (row != null) SetBoxText(row[DisplayField].ToString());
                else SetBoxText(value == null || value is DBNull ? Properties.NullText : value.ToString());
                SetEditValue(value);
            }
        }

        /// <summary>Setting it selects the row showing that text, or keeps the text as the value.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (Box == null) { base.Text = value; return; }
                SetBoxText(value);
                TakeText();
            }
        }

        /// <summary>The row (DataRowView) whose ValueMember equals EditValue, or null.</summary>
        public object GetSelectedDataRow()
        {
            return FindRow(ValueField, editValue);
        }

        private string ValueField
        {
            get { return string.IsNullOrEmpty(Properties.ValueMember) ? Properties.DisplayMember : Properties.ValueMember; }
        }

        private string DisplayField
        {
            get { return string.IsNullOrEmpty(Properties.DisplayMember) ? Properties.ValueMember : Properties.DisplayMember; }
        }

        private DataView View
        {
            get
            {
                object source = Properties.DataSource;
                if (source is DataView) return (DataView)source;
                if (source is DataTable) return ((DataTable)source).DefaultView;
                // A source that is neither a DataTable nor a DataView gives no rows in this stub,
                // unlike DevExpress, which also accepts other lists such as a BindingSource or a
                // List<T>.
                return null;
            }
        }

        private DataRowView FindRow(string field, object value)
        {
            DataView view = View;
            if (view == null || value == null || value is DBNull || string.IsNullOrEmpty(field) || !view.Table.Columns.Contains(field)) return null;
            string text = value.ToString();
            foreach (DataRowView row in view)
            {
                if (row[field].ToString() == text) return row;
            }
            return null;
        }

        private void SetEditValue(object value)
        {
            bool changed = Convert.ToString(value) != Convert.ToString(editValue) || (value == null) != (editValue == null);
            editValue = value;
            if (changed) OnEditValueChanged();
        }

        /// <summary>The box text becomes the value: the matching row's ValueMember, else the text itself.</summary>
        private void TakeText()
        {
            DataRowView row = FindRow(DisplayField, Box.Text);
            SetEditValue(row != null ? row[ValueField] : Box.Text);
        }

        private void SelectRow(DataRowView row)
        {
            SetBoxText(row[DisplayField].ToString());
            SetEditValue(row[ValueField]);
        }

        internal override void OnBoxTextChanged()
        {
            OnTextChanged(EventArgs.Empty);
            if (SettingText == 0) TakeText();
        }

        internal override Control CreatePopupControl()
        {
            DataView view = View;
            if (view == null) return null;

            DataGridView grid = new DataGridView();
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoGenerateColumns = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.Font = Box.Font;

            int width = 0;
            foreach (GridColumn column in PopupColumns(view.Table))
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.DataPropertyName = column.FieldName;
                c.Name = column.FieldName;
                c.HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
                c.Width = column.Width > 20 ? column.Width : 100;
                width += c.Width;
                grid.Columns.Add(c);
            }
            if (grid.Columns.Count == 0)
            {
                foreach (DataColumn dc in view.Table.Columns)
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = dc.ColumnName, Name = dc.ColumnName, HeaderText = dc.ColumnName, Width = 100 });
                    width += 100;
                }
            }
            // Filled by hand (not bound): the drop-down gives the grid no binding context.
            foreach (DataRowView row in view)
            {
                int index = grid.Rows.Add();
                DataGridViewRow gridRow = grid.Rows[index];
                gridRow.Tag = row;
                foreach (DataGridViewColumn c in grid.Columns) gridRow.Cells[c.Index].Value = row[c.DataPropertyName];
            }

            int rows = Math.Max(1, Math.Min(view.Count, 10));
            grid.Size = new Size(Math.Max(Width, Math.Min(width + 22, 800)), grid.ColumnHeadersHeight + rows * grid.RowTemplate.Height + 6);
            if (width + 22 <= grid.Width) grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            grid.CellClick += (s, e) =>
            {
                if (e.RowIndex >= 0) Pick(grid, e.RowIndex);
            };
            grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && grid.CurrentRow != null)
                {
                    e.Handled = true;
                    Pick(grid, grid.CurrentRow.Index);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    ClosePopup();
                }
            };
            return grid;
        }

        internal override void OnPopupShown(Control content)
        {
            DataGridView grid = (DataGridView)content;
            DataRowView selected = FindRow(ValueField, editValue);
            if (selected == null) return;
            foreach (DataGridViewRow row in grid.Rows)
            {
                DataRowView tagged = row.Tag as DataRowView;
                if (tagged != null && tagged.Row == selected.Row && grid.Columns.Count > 0)
                {
                    grid.CurrentCell = row.Cells[0];
                    break;
                }
            }
        }

        /// <summary>The popup view's visible columns in VisibleIndex order that the data source holds.</summary>
        private IEnumerable<GridColumn> PopupColumns(DataTable table)
        {
            if (Properties.PopupView == null) return Enumerable.Empty<GridColumn>();
            List<GridColumn> columns = new List<GridColumn>();
            foreach (GridColumn column in Properties.PopupView.Columns)
            {
                if (column.Visible && !string.IsNullOrEmpty(column.FieldName) && table.Columns.Contains(column.FieldName)) columns.Add(column);
            }
            return columns.OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex);
        }

        private void Pick(DataGridView grid, int rowIndex)
        {
            DataRowView row = grid.Rows[rowIndex].Tag as DataRowView;
            ClosePopup();
            if (row != null) SelectRow(row);
        }
    }
}
