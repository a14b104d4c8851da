// Stand-in for the DevExpress WinForms grid, built on plain Windows Forms for this program:
// the table view of a GridControl, its options and its column layout files.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>How the focused cell or row is marked.</summary>
    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }

    /// <summary>Display options of a GridView.</summary>
    public class GridOptionsView
    {
        private readonly GridView view;
        private bool showGroupPanel = true;
        private bool showFooter;

        internal GridOptionsView(GridView view) { this.view = view; }

        /// <summary>Group panel above the headers (this program's grid has none; stored).</summary>
        public bool ShowGroupPanel
        {
            get { return showGroupPanel; }
            set { showGroupPanel = value; }
        }

        /// <summary>Footer strip with the columns' summaries under the rows.</summary>
        public bool ShowFooter
        {
            get { return showFooter; }
            set { showFooter = value; view.OnChanged(); }
        }
    }

    /// <summary>Behaviour options of a GridView.</summary>
    public class GridOptionsBehavior
    {
        private readonly GridView view;
        private bool editable = true;

        internal GridOptionsBehavior(GridView view) { this.view = view; }

        /// <summary>Stored (this program's grid has no groups).</summary>
        public bool AutoExpandAllGroups { get; set; }

        /// <summary>False makes the cells read-only.</summary>
        public bool Editable
        {
            get { return editable; }
            set { editable = value; view.OnChanged(); }
        }
    }

    /// <summary>Selection options of a GridView.</summary>
    public class GridOptionsSelection
    {
        /// <summary>Stored; the grid marks whole rows.</summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    /// <summary>A table view: columns, the rows it shows, master rows that can be expanded, layout files.</summary>
    public class GridView : BaseView
    {
        private readonly HashSet<int> expanded = new HashSet<int>();
        private int focusedRowHandle = -1;
        private int detailHeight = 350;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView = new GridOptionsView(this);
            OptionsBehavior = new GridOptionsBehavior(this);
            OptionsSelection = new GridOptionsSelection();
        }

        /// <summary>The columns.</summary>
        public GridColumnCollection Columns { get; private set; }

        public GridOptionsView OptionsView { get; private set; }

        public GridOptionsBehavior OptionsBehavior { get; private set; }

        public GridOptionsSelection OptionsSelection { get; private set; }

        /// <summary>Stored; the grid marks whole rows.</summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        /// <summary>Largest height of the detail grid shown under an expanded master row.</summary>
        public int DetailHeight
        {
            get { return detailHeight; }
            set { detailHeight = value; OnChanged(); }
        }

        #region Data (set by the GridControl)

        /// <summary>The rows this view shows (master rows for the main view, all detail rows for a level template).</summary>
        internal List<DataRow> Rows { get; private set; } = new List<DataRow>();

        /// <summary>Relation to the detail rows (main view of a master-detail grid), or null.</summary>
        internal DataRelation DetailRelation { get; private set; }

        /// <summary>View whose columns show the detail rows, or null.</summary>
        internal GridView DetailView { get; private set; }

        internal void SetData(List<DataRow> rows, DataRelation relation, GridView detailView)
        {
            Rows = rows ?? new List<DataRow>();
            DetailRelation = relation;
            DetailView = detailView;
            expanded.Clear();
            focusedRowHandle = Rows.Count > 0 ? 0 : -1;
        }

        /// <summary>True when the rows of this view can be expanded.</summary>
        internal bool IsMaster => DetailRelation != null && DetailView != null;

        /// <summary>The focused row as the grid shows it (no refresh).</summary>
        internal void SetFocusedRaw(int rowHandle) { focusedRowHandle = rowHandle; }

        #endregion

        /// <summary>Number of rows shown by this view.</summary>
        public int RowCount => Rows.Count;

        /// <summary>Handle (index) of the focused row; -1 when there is none.</summary>
        public int FocusedRowHandle
        {
            get { return focusedRowHandle < Rows.Count ? focusedRowHandle : -1; }
            set
            {
                focusedRowHandle = value >= 0 && value < Rows.Count ? value : -1;
                GridControl?.FocusRow(this, focusedRowHandle);
            }
        }

        /// <summary>Value of a field in the focused row; null when there is no focused row or no such field.</summary>
        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        /// <summary>Value of a field in a row; null when there is no such row or field.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (rowHandle < 0 || rowHandle >= Rows.Count || fieldName == null) return null;
            DataRow row = Rows[rowHandle];
            return row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
        }

        /// <summary>Expands or collapses a master row (shows or hides its detail rows).</summary>
        public void SetMasterRowExpanded(int rowHandle, bool expand)
        {
            if (!IsMaster || rowHandle < 0 || rowHandle >= Rows.Count) return;
            if (expand ? !expanded.Add(rowHandle) : !expanded.Remove(rowHandle)) return;
            GridControl?.ExpansionChanged(this, rowHandle);
        }

        /// <summary>Whether a master row is expanded.</summary>
        public bool GetMasterRowExpanded(int rowHandle)
        {
            return expanded.Contains(rowHandle);
        }

        /// <summary>Sets each shown column's width to fit its caption and values.</summary>
        public void BestFitColumns()
        {
            Font font = GridControl != null ? GridControl.Font : Control.DefaultFont;
            foreach (GridColumn column in Columns.Where(c => c.Visible).ToList())
            {
                int width = TextRenderer.MeasureText(column.Caption, font).Width;
                foreach (DataRow row in Rows)
                {
                    object value = row.Table.Columns.Contains(column.FieldName) ? row[column.FieldName] : null;
                    width = Math.Max(width, TextRenderer.MeasureText(column.DisplayFormat.Format(value), font).Width);
                }
                column.SetRaw(true, column.RawVisibleIndex, width + 16);
            }
            OnChanged();
        }

        /// <summary>Writes each column's FieldName, VisibleIndex, Visible and Width to an XML file.</summary>
        public void SaveLayoutToXml(string path)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("GridLayout");
            root.SetAttribute("View", Name ?? "");
            doc.AppendChild(root);
            foreach (GridColumn column in Columns)
            {
                XmlElement element = doc.CreateElement("Column");
                element.SetAttribute("FieldName", column.FieldName);
                element.SetAttribute("VisibleIndex", column.VisibleIndex.ToString());
                element.SetAttribute("Visible", column.Visible ? "true" : "false");
                element.SetAttribute("Width", column.Width.ToString());
                root.AppendChild(element);
            }
            doc.Save(path);
        }

        /// <summary>Applies a layout written by SaveLayoutToXml to the columns of the same FieldName; other entries are ignored.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            var doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement element in doc.GetElementsByTagName("Column"))
            {
                GridColumn column = Columns[element.GetAttribute("FieldName")];
                if (column == null) continue;
                bool visible = element.GetAttribute("Visible") != "false";
                int index, width;
                if (!int.TryParse(element.GetAttribute("VisibleIndex"), out index)) index = column.RawVisibleIndex;
                if (!int.TryParse(element.GetAttribute("Width"), out width)) width = column.Width;
                column.SetRaw(visible && index >= 0, index, width);
            }
            Columns.Renumber(null, 0);
            OnChanged();
        }

        /// <summary>What lies under a point given in GridControl coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            if (GridControl == null) return new GridHitInfo();
            return GridControl.HitTest(this, point);
        }
    }
}
