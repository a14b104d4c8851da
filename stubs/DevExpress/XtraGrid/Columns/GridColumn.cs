// Stand-in for the DevExpress WinForms grid, built on plain Windows Forms for this program:
// a grid column, the column collection of a view and a column's footer summary.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>One column of a GridView: the data field it shows, its caption, place, width, format and footer summary.</summary>
    public class GridColumn
    {
        private string fieldName = "";
        private string caption;
        private bool visible = true;
        private int visibleIndex = -1;
        private int width = 75;

        public GridColumn()
        {
            DisplayFormat = new FormatInfo();
            DisplayFormat.Changed += (s, e) => Changed();
            SummaryItem = new GridColumnSummaryItem(this);
        }

        /// <summary>The view holding this column (null while not added).</summary>
        internal GridView View { get; set; }

        /// <summary>Name of the data field (table column) shown.</summary>
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; Changed(); }
        }

        /// <summary>Header text; the field name when not set.</summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
            set { caption = value; Changed(); }
        }

        /// <summary>Whether the column is shown. Showing a hidden column puts it after the shown ones.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (!value) visibleIndex = -1;
                if (View != null)
                {
                    if (value) visibleIndex = View.Columns.VisibleCount();
                    View.Columns.Renumber(null, 0);
                }
                Changed();
            }
        }

        /// <summary>Place among the shown columns, from 0; -1 when hidden. Setting it moves the column there.</summary>
        public int VisibleIndex
        {
            get { return visible ? visibleIndex : -1; }
            set
            {
                if (value < 0)
                {
                    Visible = false;
                    return;
                }
                visible = true;
                visibleIndex = value;
                if (View != null) View.Columns.Renumber(this, value);
                Changed();
            }
        }

        /// <summary>Width in pixels.</summary>
        public int Width
        {
            get { return width; }
            set { width = Math.Max(1, value); Changed(); }
        }

        /// <summary>Format applied to the cell values of this column.</summary>
        public FormatInfo DisplayFormat { get; private set; }

        /// <summary>The footer summary of this column.</summary>
        public GridColumnSummaryItem SummaryItem { get; private set; }

        /// <summary>Stores a place or width without moving other columns (user actions and layouts).</summary>
        internal void SetRaw(bool isVisible, int index, int newWidth)
        {
            visible = isVisible;
            visibleIndex = isVisible ? index : -1;
            width = Math.Max(1, newWidth);
        }

        internal int RawVisibleIndex => visibleIndex;

        private void Changed()
        {
            View?.OnChanged();
        }
    }

    /// <summary>Footer summary of one column, computed from the rows its view shows.</summary>
    public class GridColumnSummaryItem
    {
        private readonly GridColumn column;
        private SummaryItemType summaryType = SummaryItemType.None;

        internal GridColumnSummaryItem(GridColumn column)
        {
            this.column = column;
        }

        /// <summary>Sum or Count (others show nothing).</summary>
        public SummaryItemType SummaryType
        {
            get { return summaryType; }
            set { summaryType = value; column.View?.OnChanged(); }
        }

        /// <summary>Sum of the column's values (decimal) or the number of rows (int) of the view's rows; null without a summary.</summary>
        public object SummaryValue
        {
            get
            {
                var rows = column.View != null ? column.View.Rows : new List<DataRow>();
                return Compute(rows);
            }
        }

        /// <summary>The summary over the given rows.</summary>
        internal object Compute(IList<DataRow> rows)
        {
            switch (summaryType)
            {
                case SummaryItemType.Count:
                    return rows.Count;
                case SummaryItemType.Sum:
                    decimal sum = 0m;
                    foreach (DataRow row in rows)
                    {
                        if (!row.Table.Columns.Contains(column.FieldName)) continue;
                        object value = row[column.FieldName];
                        if (value == null || value == DBNull.Value) continue;
                        try { sum += Convert.ToDecimal(value); }
                        catch (FormatException) { }
                        catch (InvalidCastException) { }
                    }
                    return sum;
                default:
                    return null;
            }
        }

        /// <summary>Footer text over the given rows ("" without a summary).</summary>
        internal string Text(IList<DataRow> rows)
        {
            object value = Compute(rows);
            return value == null ? "" : Convert.ToString(value);
        }
    }

    /// <summary>The columns of a GridView.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> list = new List<GridColumn>();
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public int Count => list.Count;

        public GridColumn this[int index] => list[index];

        /// <summary>The column showing the given field, or null.</summary>
        public GridColumn this[string fieldName] => list.FirstOrDefault(c => c.FieldName == fieldName);

        /// <summary>Adds a column; a visible one goes to its VisibleIndex (or after the shown ones).</summary>
        public void Add(GridColumn column)
        {
            if (column == null || list.Contains(column)) return;
            list.Add(column);
            column.View = view;
            if (column.Visible)
            {
                int shown = VisibleCount() - 1;
                int at = column.RawVisibleIndex < 0 ? shown : Math.Min(column.RawVisibleIndex, shown);
                Renumber(column, at);
            }
            view.OnChanged();
        }

        /// <summary>Removes every column.</summary>
        public void Clear()
        {
            foreach (GridColumn column in list) column.View = null;
            list.Clear();
            view.OnChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();

        internal int VisibleCount() => list.Count(c => c.Visible);

        /// <summary>The shown columns in VisibleIndex order.</summary>
        internal List<GridColumn> VisibleColumns()
        {
            return list.Where(c => c.Visible).OrderBy(c => c.RawVisibleIndex < 0 ? int.MaxValue : c.RawVisibleIndex)
                       .ThenBy(c => list.IndexOf(c)).ToList();
        }

        /// <summary>Numbers the shown columns 0..n-1 in their order, first moving <paramref name="moved"/> to place <paramref name="at"/>.</summary>
        internal void Renumber(GridColumn moved, int at)
        {
            var shown = list.Where(c => c.Visible && c != moved)
                            .OrderBy(c => c.RawVisibleIndex < 0 ? int.MaxValue : c.RawVisibleIndex)
                            .ThenBy(c => list.IndexOf(c)).ToList();
            if (moved != null && moved.Visible) shown.Insert(Math.Max(0, Math.Min(at, shown.Count)), moved);
            for (int i = 0; i < shown.Count; i++) shown[i].SetRaw(true, i, shown[i].Width);
        }
    }
}
