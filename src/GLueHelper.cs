/*
 * Prepares and reads a DevExpress GridLookUpEdit. InitColumn builds the popup columns from
 * parallel field and caption arrays, and Bind loads a query result as the data source with its
 * value and display fields. GetCellValue then reads one field of whichever row the user picked, so
 * the field names given to it and to InitColumn must be column names the query returns.
 */
using System.Data;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace Avatar
{
    /// <summary>
    /// 表格下拉框（GridLookUpEdit）帮助类
    /// </summary>
    public static class GLueHelper
    {
        #region 初始化列
        /// <summary>
        /// 初始化下拉表格的列
        /// </summary>
        /// <param name="glue">表格下拉框</param>
        /// <param name="fields">字段名</param>
        /// <param name="captions">列标题，与字段一一对应</param>
        /// <param name="bestFit">是否按内容自动调整列宽</param>
        public static void InitColumn(GridLookUpEdit glue, string[] fields, string[] captions, bool bestFit = false)
        {
            // Clearing first makes repeated calls replace the columns instead of appending to
            // them.
            glue.Properties.PopupView.Columns.Clear();
            // captions must have at least as many entries as fields, or captions[i] throws.
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = captions[i];
                column.Visible = true;
                column.VisibleIndex = i;
                glue.Properties.PopupView.Columns.Add(column);
            }
            // Best fit runs once, after every column exists.
            if (bestFit) glue.Properties.PopupView.BestFitColumns();
        }
        #endregion

        #region 绑定数据
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="glue">表格下拉框</param>
        /// <param name="sql">查询语句</param>
        /// <param name="valueMember">值字段</param>
        /// <param name="displayMember">显示字段，为空时同值字段</param>
        public static void Bind(GridLookUpEdit glue, StringBuilder sql, string valueMember, string displayMember = null)
        {
            glue.Properties.DataSource = DBHelper.GetDataTable(sql);
            glue.Properties.ValueMember = valueMember;
            glue.Properties.DisplayMember = displayMember ?? valueMember;
        }
        #endregion

        #region 取选中行的值
        /// <summary>
        /// 取选中行的字段值；输入的内容不在列表中时返回空字符串
        /// </summary>
        /// <param name="sender">表格下拉框</param>
        /// <param name="field">字段名</param>
        public static string GetCellValue(object sender, string field)
        {
            GridLookUpEdit glue = sender as GridLookUpEdit;
            // Takes object so an event's sender can be passed directly; any other control type
            // yields an empty string.
            if (glue == null) return "";

            DataRowView row = glue.GetSelectedDataRow() as DataRowView;
            // No selected row, or a field the bound table lacks, gives an empty string instead of
            // an exception.
            if (row == null || !row.Row.Table.Columns.Contains(field)) return "";

            return row[field].ToString();
        }
        #endregion
    }
}
