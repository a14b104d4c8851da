// Stand-in for the DevExpress WinForms grid, built on plain Windows Forms for this program:
// the grid control, its views, its detail levels and the export to an Excel file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MiniExcelLibs;

namespace DevExpress.XtraGrid
{
    /// <summary>A detail level: the relation leading to the detail rows and the view that shows them.</summary>
    public class GridLevelNode
    {
        /// <summary>Name of the DataRelation from the master table to the detail table.</summary>
        public string RelationName { get; set; }

        /// <summary>View whose columns show the detail rows.</summary>
        public BaseView LevelTemplate { get; set; }
    }

    /// <summary>The detail levels of a grid control.</summary>
    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    /// <summary>A list of detail levels.</summary>
    public class GridLevelNodeCollection : IEnumerable<GridLevelNode>
    {
        private readonly List<GridLevelNode> list = new List<GridLevelNode>();

        public int Count => list.Count;

        public GridLevelNode this[int index] => list[index];

        public void Add(GridLevelNode node) { list.Add(node); }

        public void AddRange(GridLevelNode[] nodes) { list.AddRange(nodes); }

        public IEnumerator<GridLevelNode> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>The views of a grid control.</summary>
    public class ViewRepositoryCollection : IEnumerable<BaseView>
    {
        private readonly List<BaseView> list = new List<BaseView>();
        private readonly GridControl owner;

        internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }

        public int Count => list.Count;

        public BaseView this[int index] => list[index];

        public void Add(BaseView view)
        {
            if (view == null || list.Contains(view)) return;
            list.Add(view);
            if (view.GridControl == null) view.GridControl = owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views) Add(view);
        }

        public IEnumerator<BaseView> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>The record navigator of a grid (not shown; its margin is stored).</summary>
    public class GridEmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>
    /// Shows its MainView's columns and rows from a DataTable, or the master table of a DataSet whose
    /// master rows can be expanded to show their detail rows (the relation named by the first level node).
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly GridPanel mainPanel;
        private BaseView mainView;
        private object dataSource;
        private bool refreshPending;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            LevelTree = new GridLevelTree();
            EmbeddedNavigator = new GridEmbeddedNavigator();
            mainPanel = new GridPanel(this, true) { Dock = DockStyle.Fill };
            Controls.Add(mainPanel);
        }

        /// <summary>The view shown by the control.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    ViewCollection.Add(value);
                    value.GridControl = this;
                }
                Rebind();
            }
        }

        /// <summary>Every view of the control (main view and level templates).</summary>
        public ViewRepositoryCollection ViewCollection { get; private set; }

        /// <summary>The detail levels.</summary>
        public GridLevelTree LevelTree { get; private set; }

        public GridEmbeddedNavigator EmbeddedNavigator { get; private set; }

        /// <summary>A DataTable, or a DataSet (Tables[0] master, relation named by LevelTree.Nodes[0].RelationName to the detail table).</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Rebind(); }
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Writes the main view's shown columns (captions as headers) and rows to an .xlsx file.</summary>
        public void ExportToXlsx(string path)
        {
            var table = new DataTable("Sheet1");
            var view = mainView as GridView;
            var columns = view != null ? view.Columns.VisibleColumns() : new List<GridColumn>();
            foreach (GridColumn column in columns)
            {
                string name = column.Caption;
                for (int n = 2; table.Columns.Contains(name); n++) name = column.Caption + n;
                Type type = typeof(string);
                DataRow first = view.Rows.FirstOrDefault();
                if (first != null && first.Table.Columns.Contains(column.FieldName) && column.DisplayFormat.FormatString.Length == 0)
                    type = first.Table.Columns[column.FieldName].DataType;
                table.Columns.Add(name, type);
            }
            if (view != null)
            {
                foreach (DataRow row in view.Rows)
                {
                    var values = new object[columns.Count];
                    for (int i = 0; i < columns.Count; i++)
                    {
                        object value = row.Table.Columns.Contains(columns[i].FieldName) ? row[columns[i].FieldName] : DBNull.Value;
                        if (columns[i].DisplayFormat.FormatString.Length > 0 && value != DBNull.Value) value = columns[i].DisplayFormat.Format(value);
                        values[i] = value;
                    }
                    table.Rows.Add(values);
                }
            }
            MiniExcel.SaveAs(path, table, overwriteFile: true);
        }

        #region Binding and display

        /// <summary>Hands the rows of the data source to the main view and the detail level's view.</summary>
        private void Rebind()
        {
            var view = mainView as GridView;
            if (view == null) return;
            DataTable master = dataSource as DataTable;
            DataRelation relation = null;
            GridView detailView = null;
            var set = dataSource as DataSet;
            if (set != null && set.Tables.Count > 0)
            {
                master = set.Tables[0];
                GridLevelNode node = LevelTree.Nodes.FirstOrDefault();
                detailView = node?.LevelTemplate as GridView;
                if (detailView != null && node.RelationName != null && set.Relations.Contains(node.RelationName))
                    relation = set.Relations[node.RelationName];
                if (relation == null) detailView = null;
            }
            view.SetData(RowsOf(master), relation, detailView);
            if (detailView != null) detailView.SetData(RowsOf(relation.ChildTable), null, null);
            if (IsHandleCreated) RefreshNow();
        }

        private static List<DataRow> RowsOf(DataTable table)
        {
            if (table == null) return new List<DataRow>();
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
        }

        /// <summary>Schedules one rebuild of the display (many column changes in a row give one rebuild).</summary>
        internal void RequestRefresh()
        {
            if (!IsHandleCreated || refreshPending) return;
            refreshPending = true;
            BeginInvoke((MethodInvoker)delegate
            {
                if (refreshPending && !IsDisposed) RefreshNow();
            });
        }

        /// <summary>Rebuilds the display from the main view's columns and rows.</summary>
        private void RefreshNow()
        {
            refreshPending = false;
            mainPanel.Build(mainView as GridView, (mainView as GridView)?.Rows);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RefreshNow();
        }

        /// <summary>A master row was expanded or collapsed.</summary>
        internal void ExpansionChanged(GridView view, int rowHandle)
        {
            if (view == mainView && IsHandleCreated && !refreshPending) mainPanel.QueueExpansion(rowHandle);
        }

        /// <summary>The view's focused row changed in code.</summary>
        internal void FocusRow(GridView view, int rowHandle)
        {
            if (view == mainView && IsHandleCreated && !refreshPending) mainPanel.FocusRow(rowHandle);
        }

        /// <summary>Raises MouseUp for a mouse-up over an inner part, in this control's coordinates.</summary>
        internal void ForwardMouseUp(Control source, MouseEventArgs e)
        {
            Point p = PointToClient(source.PointToScreen(e.Location));
            OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
        }

        /// <summary>Hit test for CalcHitInfo: the main view's rows, or the rows of a shown detail grid.</summary>
        internal GridHitInfo HitTest(GridView view, Point point)
        {
            if (!IsHandleCreated || refreshPending) return new GridHitInfo();
            Point screen = PointToScreen(point);
            if (view == mainView) return mainPanel.HitRow(screen);
            foreach (GridPanel detail in mainPanel.DetailPanels())
            {
                if (detail.View == view && detail.Visible && detail.RectangleToScreen(detail.ClientRectangle).Contains(screen))
                    return detail.HitRow(screen);
            }
            return new GridHitInfo();
        }

        #endregion
    }
}
