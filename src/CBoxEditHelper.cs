/*
 * Fills DevExpress drop-downs with the values of one column of a database table, and sets whether
 * users may type their own text. Each public initializer calls GetItems, which builds a "select
 * field from table" query and runs it through DBHelper.GetDataTable. The first column of each
 * returned row becomes one item. The single-box overload reuses the array overload with the
 * Content column.
 */
using System.Data;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Avatar
{
    /// <summary>
    /// 下拉框帮助类
    /// </summary>
    public static class CBoxEditHelper
    {
        #region 下拉框
        /// <summary>
        /// 初始化下拉框：选项取自表的 Content 字段
        /// </summary>
        /// <param name="cbb">下拉框</param>
        /// <param name="table">表名</param>
        /// <param name="canEdit">能否手工输入；否则只能从列表中选择</param>
        /// <param name="index">初始选中项的下标，-1 为不选</param>
        public static void InitComboBoxEdit(ComboBoxEdit cbb, string table, bool canEdit = true, int index = -1)
        {
            // Wrapping the box in a one-element array sends it down the shared path, so the query
            // and fill logic live in one place.
            InitComboBoxEdit(new ComboBoxEdit[] { cbb }, table, "Content", canEdit, index);
        }

        /// <summary>
        /// 初始化多个下拉框：选项取自表的指定字段
        /// </summary>
        /// <param name="cbbs">下拉框</param>
        /// <param name="table">表名</param>
        /// <param name="field">字段名</param>
        /// <param name="canEdit">能否手工输入；否则只能从列表中选择</param>
        /// <param name="index">初始选中项的下标，-1 为不选</param>
        public static void InitComboBoxEdit(ComboBoxEdit[] cbbs, string table, string field, bool canEdit = true, int index = -1)
        {
            // One query serves every box in the array, so all of them end up with the same item
            // list.
            using (DataTable dt = GetItems(table, field))
            {
                foreach (ComboBoxEdit cbb in cbbs)
                {
                    // Clearing first means a repeat call replaces the items instead of appending
                    // duplicates.
                    cbb.Properties.Items.Clear();
                    foreach (DataRow row in dt.Rows)
                    {
                        cbb.Properties.Items.Add(row[0].ToString());
                    }
                    cbb.Properties.TextEditStyle = canEdit ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
                    // An out-of-range index is skipped without error: with 3 items, an index of 3
                    // or -1 leaves the selection unchanged.
                    if (index >= 0 && index < cbb.Properties.Items.Count)
                    {
                        cbb.SelectedIndex = index;
                    }
                }
            }
        }
        #endregion

        #region 多选下拉框
        /// <summary>
        /// 初始化多选下拉框：选项取自表的指定字段
        /// </summary>
        /// <param name="cbb">多选下拉框</param>
        /// <param name="table">表名</param>
        /// <param name="field">字段名</param>
        /// <param name="canEdit">能否手工输入；否则只能勾选</param>
        public static void InitCheckedComboBoxEdit(CheckedComboBoxEdit cbb, string table, string field, bool canEdit = true)
        {
            using (DataTable dt = GetItems(table, field))
            {
                cbb.Properties.Items.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    cbb.Properties.Items.Add(row[0].ToString());
                }
                // DisableTextEditor leaves the checked items as the only way to set the value,
                // while Standard lets typed text through.
                cbb.Properties.TextEditStyle = canEdit ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
            }
        }
        #endregion

        #region 读取选项
        /// <summary>
        /// 读取选项：表名和字段名都是代码中的常量
        /// </summary>
        private static DataTable GetItems(string table, string field)
        {
            StringBuilder sbSql = new StringBuilder();
            // The leading spaces keep the fragments apart once joined; for example, field Content
            // and table tb_X give " select Content from   tb_X".
            sbSql.Append(" select " + field);
            sbSql.Append(" from   " + table);
            return DBHelper.GetDataTable(sbSql);
        }
        #endregion
    }
}
