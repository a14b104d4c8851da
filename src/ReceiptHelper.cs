/*
 * Supports the receipt screens. It sets up the status combo box, replaces on-screen captions from
 * a configured text map, checks that the detail grid has content, and builds SQL fragments as
 * StringBuilders for the caller to run. The fragments take the receipt id from ReceiptMain.Id
 * through MainId. AddCustomer and AddGoods select from tb_ReceiptMain and tb_ReceiptDetail rows
 * with that id, so they insert something only if those rows already exist when the statement runs.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace Avatar
{
    /// <summary>
    /// 单据帮助类
    /// </summary>
    public static class ReceiptHelper
    {
        #region 单据状态
        /// <summary>
        /// 初始化单据状态：选项取自 tb_Status，选中上次保存的下标（[Main] StatusIndex）
        /// </summary>
        public static void InitStatus(ComboBoxEdit cbb)
        {
            CBoxEditHelper.InitComboBoxEdit(cbb, "tb_Status", false, IniHelper.GetInt("Main", "StatusIndex", 0));
        }
        #endregion

        #region 界面翻译
        /// <summary>
        /// 界面翻译：Config.ini [Translate] 中“原标题=新标题”，替换窗体上的控件文字、布局项标题和表格列标题
        /// </summary>
        public static void InitTranslate(Form form)
        {
            Dictionary<string, string> map = IniHelper.GetSection("Translate");
            // With no map entries there is nothing to replace, so the control tree is not walked
            // at all.
            if (map == null || map.Count == 0) return;

            TranslateControl(form, map);
        }

        /// <summary>
        /// 翻译一个控件及其子控件
        /// </summary>
        private static void TranslateControl(Control ctrl, Dictionary<string, string> map)
        {
            // 表格下拉框：只翻译下拉表格的列标题，其文字是输入的值
            if (ctrl is GridLookUpEdit)
            {
                // GridLookUpEdit derives from TextEdit, so this test must come before IsEditor, or
                // its popup column captions would never be translated. Its own text and children
                // are left alone.
                TranslateView((ctrl as GridLookUpEdit).Properties.PopupView, map);
                return;
            }
            // 编辑框的文字是输入的值，不翻译
            if (IsEditor(ctrl)) return;

            string text;
            // Only an exact match of the whole text is replaced, and an empty text is never looked
            // up.
            if (!string.IsNullOrEmpty(ctrl.Text) && map.TryGetValue(ctrl.Text, out text)) ctrl.Text = text;

            if (ctrl is LayoutControl)
            {
                // Layout item captions are not child controls, so they are translated here, and
                // the walk still goes on into the layout's child controls below.
                foreach (BaseLayoutItem item in (ctrl as LayoutControl).Items)
                {
                    if (!string.IsNullOrEmpty(item.Text) && map.TryGetValue(item.Text, out text)) item.Text = text;
                }
            }

            if (ctrl is DataGridView)
            {
                foreach (DataGridViewColumn column in (ctrl as DataGridView).Columns)
                {
                    if (!string.IsNullOrEmpty(column.HeaderText) && map.TryGetValue(column.HeaderText, out text)) column.HeaderText = text;
                }
                // Grids return early: their column captions are handled here and their child
                // controls are not walked.
                return;
            }

            if (ctrl is GridControl)
            {
                foreach (BaseView view in (ctrl as GridControl).ViewCollection)
                {
                    // A view that is not a GridView becomes null here, and TranslateView skips it.
                    TranslateView(view as GridView, map);
                }
                return;
            }

            foreach (Control child in ctrl.Controls)
            {
                TranslateControl(child, map);
            }
        }

        /// <summary>
        /// 翻译表格视图的列标题
        /// </summary>
        private static void TranslateView(GridView view, Dictionary<string, string> map)
        {
            if (view == null) return;

            string text;
            foreach (GridColumn column in view.Columns)
            {
                if (!string.IsNullOrEmpty(column.Caption) && map.TryGetValue(column.Caption, out text)) column.Caption = text;
            }
        }

        /// <summary>
        /// 是否编辑框
        /// </summary>
        private static bool IsEditor(Control ctrl)
        {
            return ctrl is TextEdit || ctrl is ComboBoxEdit || ctrl is CheckedComboBoxEdit || ctrl is DateEdit
                || ctrl is TextBoxBase || ctrl is ComboBox;
        }
        #endregion

        #region 能否开单
        /// <summary>
        /// 能否开单：单据明细中至少有一行填写了商品编号或商品名称
        /// </summary>
        public static bool IsCanAddReceipt()
        {
            DataGridView dgv = FrmEdit.Instance.dgvDetail;
            // The first row with a goods number or name ends the scan. An empty grid or one with
            // only blank rows falls through to the error message.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (DgvHelper.GetString(dgv, i, "GoodsNo") != "" || DgvHelper.GetString(dgv, i, "GoodsName") != "")
                    return true;
            }

            MT.Error("请至少填写一行单据明细");
            return false;
        }
        #endregion

        #region 保存客户、商品
        /// <summary>
        /// 新客户存入客户资料：客户编号不为空且客户资料中没有。
        /// 值取自同一批语句刚写入的 tb_ReceiptMain 行（按 ReceiptMain.Id），语句中不含输入的文字
        /// </summary>
        public static StringBuilder AddCustomer()
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" insert into tb_Customer (CustomerNo, CustomerName, CustomerPhone, CustomerAddress) ");
            sbSql.Append(" select CustomerNo, CustomerName, CustomerPhone, CustomerAddress ");
            sbSql.Append(" from   tb_ReceiptMain m ");
            // Only the parsed numeric id goes into the SQL text. The customer fields are copied
            // inside the database from the receipt row, so none of the typed text appears in the
            // statement.
            sbSql.Append(" where  m.Id = " + MainId());
            // IfNull treats a NULL customer number like an empty one, and not exists skips numbers
            // already in tb_Customer, so running the statement again adds no duplicate.
            sbSql.Append(" and    IfNull(m.CustomerNo,'') <> '' ");
            sbSql.Append(" and    not exists (select 1 from tb_Customer c where c.CustomerNo = m.CustomerNo);");

            return sbSql;
        }

        /// <summary>
        /// 当前明细行的新商品存入商品资料：商品编号不为空且商品资料中没有。
        /// 值取自同一批语句刚写入的 tb_ReceiptDetail 行（按 ReceiptMain.Id 和 ReceiptDetail.Index），语句中不含输入的文字
        /// </summary>
        public static StringBuilder AddGoods()
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" insert into tb_Goods (GoodsNo, GoodsName, GoodsSpec, GoodsVer, GoodsUnit, ");
            sbSql.Append("                       GoodsPrice, Discount, DiscountPrice, Enterprise, DetailRemark) ");
            sbSql.Append(" select GoodsNo, GoodsName, GoodsSpec, GoodsVer, GoodsUnit, ");
            sbSql.Append("        GoodsPrice, Discount, DiscountPrice, Enterprise, DetailRemark ");
            sbSql.Append(" from   tb_ReceiptDetail d ");
            sbSql.Append(" where  d.Id      = " + MainId());
            // ReceiptDetail.Index must already hold the current row's index before this is called.
            // Index is bracketed because it is an SQL keyword.
            sbSql.Append(" and    d.[Index] = " + ReceiptDetail.Index);
            sbSql.Append(" and    IfNull(d.GoodsNo,'') <> '' ");
            sbSql.Append(" and    not exists (select 1 from tb_Goods g where g.GoodsNo = d.GoodsNo);");

            return sbSql;
        }
        #endregion

        #region 修改单据：删除旧明细
        /// <summary>
        /// 修改单据前删除其旧明细，随后同一批语句重新写入
        /// </summary>
        public static StringBuilder DeleteReceiptDetailForEdit()
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" delete from tb_ReceiptDetail ");
            // Removes every detail row of the receipt. The trailing semicolon lets further
            // statements follow in the same text.
            sbSql.Append(" where  Id = " + MainId() + ";");

            return sbSql;
        }
        #endregion

        #region 单据 Id
        /// <summary>
        /// 单据 Id：按数字读取，保证写入语句的只是数字
        /// </summary>
        private static long MainId()
        {
            // Surrounding whitespace is trimmed. A null Id throws NullReferenceException and
            // non-numeric text throws FormatException, so no statement is built from such a value.
            return long.Parse(ReceiptMain.Id.Trim(), System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
