/*
 * Lists saved bills in a DevExpress grid and lets the user edit, preview or print the selected
 * one. Load builds the columns before the first bind. BindReceiptMain keeps the focused bill
 * selected across reloads by remembering its Id. The Id is never passed as an argument: it is
 * stored in ReceiptMain.Id, and in FrmEdit's button Tag or ALLHelper.IsPreview, before FrmEdit or
 * ReportHelper is called.
 */
using System;
using System.Text;
using DevExpress.Data;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 开单记录
    /// </summary>
    public partial class FrmList : XtraForm
    {
        #region 页面
        /// <summary>
        /// 当前开单记录窗体
        /// </summary>
        public static FrmList Instance;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmList()
        {
            // FrmEdit reloads this list through the static Instance after each save.
            Instance = this;
            InitializeComponent();
        }
        #endregion

        #region 事件：加载窗体
        /// <summary>
        /// 事件：加载窗体
        /// </summary>
        private void FrmList_Load(object sender, EventArgs e)
        {
            // Columns are set up before the first bind, and InitTranslate runs after both, once
            // the grid holds its columns and data.
            InitColumn();
            BindReceiptMain();
            ReceiptHelper.InitTranslate(this);
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化单据列表列
        /// </summary>
        private void InitColumn()
        {
            GcHelper.Setting(gcList, false);

            // Id is added with false, unlike the text columns; GetFocusedId and the refocus loop
            // read it by field name.
            GcHelper.AddColumn(gvList, "Id",            "Id",       false);
            GcHelper.AddColumn(gvList, "ReceiptNo",     "单据编号", SummaryItemType.Count);
            GcHelper.AddColumn(gvList, "ReceiptDate",   "开单日期", "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvList, "Status",        "单据状态", true);
            GcHelper.AddColumn(gvList, "CustomerNo",    "客户编号", true);
            GcHelper.AddColumn(gvList, "CustomerName",  "客户名称", true);
            GcHelper.AddColumn(gvList, "CustomerPhone", "客户电话", true);
            GcHelper.AddColumn(gvList, "Total",         "合计金额", SummaryItemType.Sum);
            GcHelper.AddColumn(gvList, "ActualTotal",   "合计实收", SummaryItemType.Sum);
            GcHelper.AddColumn(gvList, "Prepay",        "订金金额", SummaryItemType.Sum);
            GcHelper.AddColumn(gvList, "Unpay",         "尾款金额", SummaryItemType.Sum);
            GcHelper.AddColumn(gvList, "Paytype",       "收款方式", true);
            GcHelper.AddColumn(gvList, "Creator",       "创建人",   true);
            GcHelper.AddColumn(gvList, "PrintCount",    "打印次数", true);
        }
        #endregion

        #region 绑定单据列表
        /// <summary>
        /// 绑定单据列表：未删除的单据，最新的在前
        /// </summary>
        public void BindReceiptMain()
        {
            // The Id is read while the old rows are still bound.
            string id = GetFocusedId();
            var sql = new StringBuilder();
            sql.Append(" select *                        ");
            sql.Append(" from   tb_ReceiptMain           ");
            // IfNull makes a note whose IsDeleted is null count as not deleted.
            sql.Append(" where  IfNull(IsDeleted,0) <> 1 ");
            // Bills with the same ReceiptDate are ordered by CreateDate, newest first.
            sql.Append(" order by ReceiptDate desc, CreateDate desc ");

            // The loop below focuses the row whose Id matches; when id is null it never equals
            // Convert.ToString's result, so the grid keeps its own focus.
            GcHelper.Bind(gcList, sql);

            // 重新绑定后仍选中原来的单据
            for (int i = 0; i < gvList.RowCount; i++)
                if (Convert.ToString(gvList.GetRowCellValue(i, "Id")) == id) gvList.FocusedRowHandle = i;
        }

        /// <summary>
        /// 选中单据的 Id，没有选中行时为空
        /// </summary>
        private string GetFocusedId()
        {
            // A negative FocusedRowHandle means no data row is focused, for example a group row or
            // an empty grid.
            if (gvList.RowCount == 0 || gvList.FocusedRowHandle < 0) return null;
            object id = gvList.GetFocusedRowCellValue("Id");
            // A DBNull Id counts as no selection instead of becoming an empty string.
            if (id == null || Convert.IsDBNull(id)) return null;
            return id.ToString();
        }
        #endregion

        #region 按钮：修改
        /// <summary>
        /// 按钮：修改（在新开单据中打开选中的单据）
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            string id = GetFocusedId();
            // With no selected bill, the click does nothing.
            if (string.IsNullOrEmpty(id)) return;

            // FrmEdit's 修改 takes the Id from btnEdit.Tag; ShowReceipt reads ReceiptMain.Id.
            ReceiptMain.Id = id;
            FrmEdit.Instance.btnEdit.Tag = id;
            // Both values are set before these calls, which take no arguments.
            FrmEdit.Instance.BeginEdit();
            FrmEdit.Instance.ShowReceipt();
        }
        #endregion

        #region 按钮：预览、打印
        /// <summary>
        /// 按钮：预览
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            PrintReceipt(true);
        }

        /// <summary>
        /// 按钮：打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintReceipt(false);
        }

        /// <summary>
        /// 预览或打印选中的单据（打印后 ReportHelper 刷新列表的打印次数）
        /// </summary>
        private void PrintReceipt(bool isPreview)
        {
            string id = GetFocusedId();
            if (string.IsNullOrEmpty(id)) return;

            ReceiptMain.Id = id;
            // PrintReport takes no arguments, so the bill and the preview choice travel through
            // ReceiptMain.Id and ALLHelper.IsPreview, set just before: true means preview, false
            // means print.
            ALLHelper.IsPreview = isPreview;
            ReportHelper.PrintReport();
        }
        #endregion
    }
}
