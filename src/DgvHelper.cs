/*
 * Builds and restores the columns of two DataGridViews that are told apart by Name: a bill detail
 * grid, and a goods grid placed below a clicked cell. Column width, order and visibility go
 * through IniHelper to Config.ini, with one section per grid name and keys made from field names.
 * isRestoring stops SaveStyle from writing while InitColumn is still building. The other helpers
 * read cell values, blank rows without changing the row count, place the goods grid, show a
 * column-visibility menu and paint row numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Avatar
{
    /// <summary>
    /// DataGridView 帮助类：单据明细表格（dgvDetail）与商品资料表格（dgvGoods）
    /// </summary>
    public static class DgvHelper
    {
        #region 列定义
        /// <summary>
        /// 单据明细的列：字段名、列标题
        /// </summary>
        private static readonly string[,] DetailColumns =
        {
            { "GoodsNo",        "商品编号" },
            { "GoodsName",      "商品名称" },
            { "GoodsSpec",      "规格" },
            { "GoodsVer",       "型号" },
            { "GoodsUnit",      "单位" },
            { "Num",            "数量" },
            { "GoodsPrice",     "单价" },
            { "SubTotal",       "金额" },
            { "Discount",       "折扣" },
            { "DiscountPrice",  "折扣价" },
            { "ActualSubTotal", "实收金额" },
            { "Enterprise",     "生产企业" },
            { "DetailRemark",   "明细备注" },
        };

        /// <summary>
        /// 商品资料不显示的列：数量、金额、实收金额
        /// </summary>
        private static readonly string[] NotGoodsColumns = { "Num", "SubTotal", "ActualSubTotal" };

        /// <summary>
        /// 正在恢复列样式：此时列宽、顺序的变化不保存
        /// </summary>
        private static bool isRestoring;
        #endregion

        #region 初始化列
        /// <summary>
        /// 初始化列：按表格名称（dgvDetail / dgvGoods）建列，并恢复 Config.ini 中保存的列宽、顺序和显示状态
        /// </summary>
        public static void InitColumn(DataGridView dgv)
        {
            // Any name other than dgvGoods gets the detail layout with all thirteen columns;
            // dgvGoods gets ten.
            bool isGoods = dgv.Name == "dgvGoods";
            string section = dgv.Name;

            // 按保存的显示位置排好列的先后（没有保存时按默认顺序），再依次建列，
            // 这样列的显示顺序就是建列的顺序，不必再改 DisplayIndex
            List<KeyValuePair<int, int>> order = new List<KeyValuePair<int, int>>();
            for (int i = 0; i < DetailColumns.GetLength(0); i++)
            {
                string field = DetailColumns[i, 0];
                if (isGoods && NotGoodsColumns.Contains(field)) continue;
                // Each pair holds the DetailColumns row and the saved position. The default is
                // order.Count, the column's place among the included columns. Example: in
                // dgvGoods, GoodsPrice is row 6 but defaults to position 5, because Num is
                // skipped.
                order.Add(new KeyValuePair<int, int>(i, IniHelper.GetInt(section, field + ".DisplayIndex", order.Count)));
            }

            // The flag is set before any column changes, so a SaveStyle call triggered while
            // columns are cleared or added cannot overwrite saved values with defaults.
            isRestoring = true;
            try
            {
                dgv.AutoGenerateColumns = false;
                // AutoGenerateColumns is turned off before clearing, so binding a DataSource later
                // adds no columns beside these.
                dgv.Columns.Clear();
                // 稳定排序：保存的位置相同时保持默认的先后
                foreach (KeyValuePair<int, int> item in order.OrderBy(p => p.Value))
                {
                    // Example: if GoodsNo and GoodsName were both saved at position 0, GoodsNo
                    // still comes first because it is earlier in DetailColumns.
                    string field = DetailColumns[item.Key, 0];

                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = field;
                    column.HeaderText = DetailColumns[item.Key, 1];
                    // 商品资料按字段名绑定数据
                    if (isGoods) column.DataPropertyName = field;
                    // 单据明细按行号保存，不允许点列头排序
                    if (!isGoods) column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // The new column's own width is the fallback when Config.ini has no value; a
                    // missing Visible value means shown.
                    column.Width = IniHelper.GetInt(section, field + ".Width", column.Width);
                    column.Visible = IniHelper.GetBoolean(section, field + ".Visible", true);
                    dgv.Columns.Add(column);
                }
            }
            finally
            {
                // The finally block clears the flag even if building fails; otherwise every later
                // save would be skipped.
                isRestoring = false;
            }
        }
        #endregion

        #region 保存列样式
        /// <summary>
        /// 保存列样式（列宽、显示位置、是否显示）到 Config.ini，节名为表格名称
        /// </summary>
        public static void SaveStyle(object sender)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null || isRestoring) return;

            string section = dgv.Name;
            // Every column is written on each call, whichever one changed, so the section always
            // matches the current layout; InitColumn sorts by the saved DisplayIndex on the next
            // build.
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                IniHelper.WriteInt(section, column.Name + ".Width", column.Width);
                IniHelper.WriteInt(section, column.Name + ".DisplayIndex", column.DisplayIndex);
                IniHelper.WriteBoolean(section, column.Name + ".Visible", column.Visible);
            }
        }
        #endregion

        #region 绑定数据
        /// <summary>
        /// 绑定数据
        /// </summary>
        public static void Bind(DataGridView dgv, StringBuilder sql)
        {
            // Each call runs the query again and replaces the DataSource; columns bind by
            // DataPropertyName, which InitColumn sets only for the goods grid.
            dgv.DataSource = DBHelper.GetDataTable(sql);
        }
        #endregion

        #region 取单元格的值
        /// <summary>
        /// 取单元格的数值：空白为 0
        /// </summary>
        public static decimal GetDecimal(DataGridView dgv, int row, string col)
        {
            // Convert.ToString turns null or DBNull into "", so an empty cell gives 0 and " 12.50
            // " gives 12.50; text such as "abc" makes Convert.ToDecimal throw FormatException.
            string text = Convert.ToString(dgv.Rows[row].Cells[col].Value).Trim();
            if (text.Length == 0) return 0;
            return Convert.ToDecimal(text);
        }

        /// <summary>
        /// 取单元格的文本：没有值为空字符串
        /// </summary>
        public static string GetString(DataGridView dgv, int row, string col)
        {
            return Convert.ToString(dgv.Rows[row].Cells[col].Value);
        }

        /// <summary>
        /// 取当前行单元格的文本：没有当前行或没有值为空字符串
        /// </summary>
        public static string GetString(DataGridView dgv, string col)
        {
            if (dgv.CurrentRow == null) return "";
            return GetString(dgv, dgv.CurrentRow.Index, col);
        }
        #endregion

        #region 清空行
        /// <summary>
        /// 清空所有行（行数不变）
        /// </summary>
        public static void CleanAllRow(DataGridView dgv)
        {
            // EndEdit closes any open cell editor before the rows it belongs to are removed.
            dgv.EndEdit();
            int count = dgv.Rows.Count;
            // 换成同样多的空行：逐格清空会让窗体的计算事件把 0 写回金额列
            dgv.Rows.Clear();
            if (count == 0) return;
            dgv.Rows.Add(count);
            // One touched row raises the value-change event once for the whole cleared grid.
            TouchRow(dgv, 0);
        }

        /// <summary>
        /// 清空当前行（行数不变）
        /// </summary>
        public static void CleanCurrRow(DataGridView dgv)
        {
            if (dgv.CurrentRow == null) return;

            dgv.EndEdit();
            int rowIndex = dgv.CurrentRow.Index;
            // The position is captured before RemoveAt, because removing the current row moves the
            // current cell.
            int colIndex = dgv.CurrentCell.ColumnIndex;
            // 换成一个空行
            dgv.Rows.RemoveAt(rowIndex);
            // Inserting one blank row at the same index keeps the count and the row numbers:
            // clearing row 2 of 5 leaves 5 rows, with row 2 empty.
            dgv.Rows.Insert(rowIndex, 1);
            // Only a visible column can hold the current cell; otherwise the grid's own choice is
            // kept.
            if (dgv.Columns[colIndex].Visible)
                dgv.CurrentCell = dgv.Rows[rowIndex].Cells[colIndex];
            TouchRow(dgv, rowIndex);
        }

        /// <summary>
        /// 把空行的商品编号置为空字符串：引发单元格值变更事件，窗体据此重算合计
        /// （商品编号不参与金额计算，不会有值写回）
        /// </summary>
        private static void TouchRow(DataGridView dgv, int rowIndex)
        {
            if (dgv.Columns.Contains("GoodsNo")) dgv.Rows[rowIndex].Cells["GoodsNo"].Value = "";
        }
        #endregion

        #region 商品资料位置
        /// <summary>
        /// 把商品资料表格放在所点单元格的正下方
        /// </summary>
        public static void SetPopupDgvPosition(DataGridView dgvDetail, DataGridView dgvGoods, DataGridViewCellEventArgs e)
        {
            // Header cells report -1 as their row or column index and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            Rectangle rect = dgvDetail.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Point screen = dgvDetail.PointToScreen(new Point(rect.Left, rect.Bottom));
            // The cell's bottom-left corner goes to screen coordinates and then into the parent's
            // client coordinates, since Location is measured in the parent.
            dgvGoods.Location = dgvGoods.Parent == null ? screen : dgvGoods.Parent.PointToClient(screen);
            dgvGoods.BringToFront();
        }
        #endregion

        #region 列头菜单
        /// <summary>
        /// 列头右键菜单：每列一个勾选项（勾选 = 显示），点击显示或隐藏该列并保存
        /// </summary>
        public static void ShowHeaderMenu(object sender, PopupMenu pm, Point screenPoint)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null) return;

            // A fresh BarManager is assigned and the old links are cleared, so the menu is rebuilt
            // from the current columns each time it opens.
            pm.Manager = new BarManager();
            pm.ItemLinks.Clear();

            // Items follow DisplayIndex, the on-screen order, not the order of the Columns
            // collection.
            foreach (DataGridViewColumn column in dgv.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                BarCheckItem item = new BarCheckItem();
                item.Caption = column.HeaderText;
                item.Checked = column.Visible;
                item.Tag = column;
                item.ItemClick += (s, e) =>
                {
                    DataGridViewColumn col = e.Item.Tag as DataGridViewColumn;
                    if (col == null) return;
                    col.Visible = !col.Visible;
                    (e.Item as BarCheckItem).Checked = col.Visible;
                    SaveStyle(dgv);
                };
                pm.AddItem(item);
            }

            pm.ShowPopup(screenPoint);
        }
        #endregion

        #region 行号
        /// <summary>
        /// 在行头中间画行号
        /// </summary>
        public static void RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null || !dgv.RowHeadersVisible) return;

            // The rectangle covers only the row header, so the number is centered inside it.
            Rectangle rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth, e.RowBounds.Height);
            Font font = dgv.RowHeadersDefaultCellStyle.Font ?? dgv.Font;
            // An empty header fore color falls back to the grid's own, just as a null header font
            // falls back to the grid font.
            Color color = dgv.RowHeadersDefaultCellStyle.ForeColor.IsEmpty ? dgv.ForeColor : dgv.RowHeadersDefaultCellStyle.ForeColor;
            // RowIndex is zero-based, so the first row shows 1.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), font, rect, color,
                                  TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        #endregion
    }
}
