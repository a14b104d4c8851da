/*
 * Static helpers for DevExpress GridControl screens. Setting resets every GridView of a grid and
 * the AddColumn overloads then append columns after it, while Bind attaches either one query
 * result or a master-detail DataSet whose relation is named after the grid's first level. Layouts
 * are saved to, restored from and deleted as XML files named after the form and view. Export
 * writes the grid to a timestamped xlsx file, and the expand and collapse helpers walk every
 * master row.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Avatar
{
    /// <summary>
    /// 表格帮助类（GridControl）
    /// </summary>
    public static class GcHelper
    {
        #region 初始化表格
        /// <summary>
        /// 初始化表格：清空每个视图的列，设置是否可编辑、显示页脚、隐藏分组面板
        /// </summary>
        public static void Setting(GridControl gc, bool editable)
        {
            // FrmStat calls this again before rebuilding the columns, so clearing them here is
            // what restores the default layout.
            foreach (BaseView view in gc.ViewCollection)
            {
                // Only GridView views are reset; other view types in the collection are skipped.
                GridView gv = view as GridView;
                if (gv == null) continue;

                gv.Columns.Clear();
                gv.OptionsBehavior.Editable = editable;
                gv.OptionsView.ShowFooter = true;
                gv.OptionsView.ShowGroupPanel = false;
            }
        }
        #endregion

        #region 添加列
        /// <summary>
        /// 添加列：显示或隐藏
        /// </summary>
        public static void AddColumn(GridView gv, string field, string caption, bool visible)
        {
            GridColumn column = NewColumn(gv, field, caption, visible);
            gv.Columns.Add(column);
        }

        /// <summary>
        /// 添加列：页脚汇总（合计或计数）
        /// </summary>
        public static void AddColumn(GridView gv, string field, string caption, SummaryItemType summaryType)
        {
            GridColumn column = NewColumn(gv, field, caption, true);
            // The footer turned on by Setting shows this summary under the column.
            column.SummaryItem.SummaryType = summaryType;
            gv.Columns.Add(column);
        }

        /// <summary>
        /// 添加列：日期显示格式
        /// </summary>
        public static void AddColumn(GridView gv, string field, string caption, string displayFormat)
        {
            GridColumn column = NewColumn(gv, field, caption, true);
            column.DisplayFormat.FormatString = displayFormat;
            gv.Columns.Add(column);
        }

        /// <summary>
        /// 新建列：可见列排在已有可见列之后
        /// </summary>
        private static GridColumn NewColumn(GridView gv, string field, string caption, bool visible)
        {
            // Counting visible columns makes each new visible column the last one; example: with
            // two visible and one hidden column already added, the new one gets VisibleIndex 2.
            int visibleCount = 0;
            foreach (GridColumn c in gv.Columns)
            {
                if (c.Visible) visibleCount++;
            }

            GridColumn column = new GridColumn();
            column.FieldName = field;
            column.Caption = caption;
            column.Visible = visible;
            // A hidden column gets no visible position but stays bound to its field, so its value
            // can still be read from the row.
            if (visible) column.VisibleIndex = visibleCount;
            return column;
        }
        #endregion

        #region 绑定数据
        /// <summary>
        /// 绑定数据：单表
        /// </summary>
        public static void Bind(GridControl gc, StringBuilder sql)
        {
            // Each call replaces the grid's data source with a fresh query result.
            gc.DataSource = DBHelper.GetDataTable(sql);
        }

        /// <summary>
        /// 绑定数据：主从表（主表 Id → 明细 Id，关系名取表格级别的 RelationName）
        /// </summary>
        public static void Bind(GridControl gc, StringBuilder sql, StringBuilder detailSql)
        {
            // Both queries must return an Id column: the relation links a main row's Id to the
            // detail rows carrying the same Id.
            DataTable dtMain = DBHelper.GetDataTable(sql);
            DataTable dtDetail = DBHelper.GetDataTable(detailSql);
            dtMain.TableName = "Main";
            dtDetail.TableName = "Detail";

            DataSet ds = new DataSet();
            ds.Tables.Add(dtMain);
            ds.Tables.Add(dtDetail);

            // The relation takes the name of the grid's level, so the level finds the lines of
            // each note under it. No constraints: lines may exist whose note is filtered out.
            string relationName = null;
            // Only the first level node is read; with no level nodes the name stays null.
            foreach (GridLevelNode node in gc.LevelTree.Nodes)
            {
                relationName = node.RelationName;
                break;
            }
            ds.Relations.Add(relationName, dtMain.Columns["Id"], dtDetail.Columns["Id"], false);

            gc.DataSource = ds;
        }
        #endregion

        #region 布局
        /// <summary>
        /// 保存布局：每个视图一个文件 Layout/窗体名.视图名.xml
        /// </summary>
        public static void SaveLayout(GridControl gc)
        {
            // The folder is created before writing, since saving into a missing folder would fail.
            Directory.CreateDirectory(LayoutFolder());
            foreach (BaseView view in gc.ViewCollection)
            {
                GridView gv = view as GridView;
                if (gv == null) continue;
                gv.SaveLayoutToXml(LayoutFile(gc, gv));
            }
        }

        /// <summary>
        /// 恢复布局：没有布局文件时不做任何事
        /// </summary>
        public static void RestoreLayout(GridControl gc)
        {
            foreach (BaseView view in gc.ViewCollection)
            {
                GridView gv = view as GridView;
                if (gv == null) continue;
                string file = LayoutFile(gc, gv);
                // A missing file leaves the layout as the code built it, as on first run or after
                // DeleteLayout.
                if (File.Exists(file)) gv.RestoreLayoutFromXml(file);
            }
        }

        /// <summary>
        /// 删除布局文件
        /// </summary>
        public static void DeleteLayout(GridControl gc)
        {
            foreach (BaseView view in gc.ViewCollection)
            {
                // Unlike save and restore, every view type is considered here.
                string file = LayoutFile(gc, view);
                if (File.Exists(file)) File.Delete(file);
            }
        }

        /// <summary>
        /// 布局文件夹
        /// </summary>
        private static string LayoutFolder()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout");
        }

        /// <summary>
        /// 布局文件：Layout/窗体名.视图名.xml
        /// </summary>
        private static string LayoutFile(GridControl gc, BaseView view)
        {
            var form = gc.FindForm();
            // Example: form FrmStat with view gridView1 gives Layout/FrmStat.gridView1.xml under
            // the program folder; a grid not on a form gives Layout/.gridView1.xml.
            string formName = form == null ? "" : form.Name;
            return Path.Combine(LayoutFolder(), formName + "." + view.Name + ".xml");
        }
        #endregion

        #region 导出
        /// <summary>
        /// 导出 Excel：Export/标题_yyyyMMddHHmmss.xlsx
        /// </summary>
        public static void Export(GridControl gc, string title, bool showMessage)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Export");
            Directory.CreateDirectory(folder);
            // The stamp has second resolution, so two exports with the same title in one second
            // name the same file.
            string file = Path.Combine(folder, title + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");

            gc.ExportToXlsx(file);

            if (showMessage) MT.Ok("导出成功：\n" + file);
        }
        #endregion

        #region 展开、收缩
        /// <summary>
        /// 展开全部节点
        /// </summary>
        public static void ExpandedAllRows(GridView gv)
        {
            // Rows are addressed by handles 0 to RowCount-1, the handles of ungrouped data rows.
            for (int i = 0; i < gv.RowCount; i++)
            {
                gv.SetMasterRowExpanded(i, true);
            }
        }

        /// <summary>
        /// 收缩全部节点
        /// </summary>
        public static void CollapseAllRows(GridView gv)
        {
            for (int i = 0; i < gv.RowCount; i++)
            {
                gv.SetMasterRowExpanded(i, false);
            }
        }
        #endregion
    }
}
