/*
 * Receipt statistics form: the user ticks which filters to use and presses the stat button, and
 * three grids are filled from the receipt tables. The grids show receipt main rows with their
 * nested detail lines, a flat list of detail lines joined to their receipt, and per-goods totals.
 * btnStat_Click first copies editor values into the ReceiptMain and Customer members through
 * GetContent, then each Stat method builds its own SQL text from those values and the checkbox
 * states and passes it to GcHelper.Bind. Each checkbox both enables its editor and stores its
 * state in the Main section of the ini file, which InitCheckState reads back on load. Column
 * setups are built on load and user layouts saved on close, and one shared right-click menu
 * toggles expansion of receipt rows or resets all three layouts.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Avatar
{
    /// <summary>
    /// 统计
    /// </summary>
    public partial class FrmStat : Form
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmStat()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件：加载窗体
        /// <summary>
        /// 事件：加载窗体
        /// </summary>
        private void FrmStat_Load(object sender, EventArgs e)
        {
            //1 初始化
            CtrlHelper.SetLayoutControl(layoutControl1);
            // Both range editors default to today at midnight; InitCheckState sets them again, and
            // since GetContent keeps only the date part, the time of day never reaches the query.
            deBeginDate.DateTime = DateTime.Now.Date;
            deEndDate.DateTime = DateTime.Now.Date;
            // Both menu items share one handler, which tells them apart by their caption text, so
            // the captions must stay in step with the strings compared in popupMenuItem_ItemClick.
            barBtnExpand.ItemClick += popupMenuItem_ItemClick;
            barBtnRestoreLayout.ItemClick += popupMenuItem_ItemClick;

            //2 初始化客户信息
            InitCustomerColumn();
            InitCustomerData();

            //3 初始化选择状态
            InitCheckState();
            // The three grids get their columns before GcHelper.RestoreLayout runs on them;
            // FrmStat_FormClosing saves the layouts of the same three grids.
            InitColumn_Receipt();
            InitColumn_Detail();
            InitColumn_Sale();
            GcHelper.RestoreLayout(gcStat_Receipt);
            GcHelper.RestoreLayout(gcStat_Detail);
            GcHelper.RestoreLayout(gcStat_Sale);

            //4 选项列表
            CBoxEditHelper.InitComboBoxEdit(cbbStatus, "tb_Status", false, -1);
            CBoxEditHelper.InitCheckedComboBoxEdit(cbbPaytype, "tb_Paytype", "Content", false);
            CBoxEditHelper.InitComboBoxEdit(new ComboBoxEdit[] { cbbApprove, cbbAccountant }, "tb_User", "Username", false, -1);
            ReceiptHelper.InitTranslate(this);
        }
        #endregion

        #region 事件：窗体关闭时
        /// <summary>
        /// 事件：窗体关闭时
        /// </summary>
        private void FrmStat_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Layouts are saved on every close, so column changes the user makes reappear at the
            // next FrmStat_Load.
            GcHelper.SaveLayout(gcStat_Receipt);
            GcHelper.SaveLayout(gcStat_Detail);
            GcHelper.SaveLayout(gcStat_Sale);
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化客户表列
        /// </summary>
        private void InitCustomerColumn()
        {
            // Field names and captions are paired by position, so the two arrays must keep the
            // same length and order.
            GLueHelper.InitColumn(cbbCustomerNo,
                                  new[] { "CustomerNo", "CustomerName", "CustomerPhone", "CustomerAddress" },
                                  new[] { "客户编号", "客户名称", "客户电话", "客户地址" },
                                  true);
        }
        
        /// <summary>
        /// 初始化客户信息数据
        /// </summary>
        private void InitCustomerData()
        {
            // Every customer row is loaded, sorted by customer number, with CustomerNo as the
            // value the lookup keeps; cbbCustomerNo_EditValueChanged later reads CustomerName and
            // CustomerPhone from the chosen row.
            var sql = new StringBuilder();
            sql.Append(" select * ");
            sql.Append(" from  tb_Customer ");
            sql.Append(" order by CustomerNo ");
            GLueHelper.Bind(cbbCustomerNo, sql, "CustomerNo");
        }

        /// <summary>
        /// 初始化选择状态
        /// </summary>
        private void InitCheckState()
        {
            // CheckedChanged fires only when the value actually changes, and a checkbox starts
            // unchecked, so a stored false raises no event; that is why each editor's Enabled is
            // also set right after its checkbox. When a stored true does raise the event, the
            // handler only writes the same value back to the ini file.
            deBeginDate.DateTime = DateTime.Now;
            // Missing keys default to false, so on first run every filter is off and the queries
            // return all rows not flagged as deleted.
            chkBeginDate.Checked = IniHelper.GetBoolean("Main", "StatBeginDate", false);
            deBeginDate.Enabled = chkBeginDate.Checked;

            deEndDate.DateTime = DateTime.Now;
            chkEndDate.Checked = IniHelper.GetBoolean("Main", "StatEndDate", false);
            deEndDate.Enabled = chkEndDate.Checked;

            chkPaytype.Checked = IniHelper.GetBoolean("Main", "StatPaytype", false);
            cbbPaytype.Enabled = chkPaytype.Checked;

            chkStatus.Checked = IniHelper.GetBoolean("Main", "StatStatus", false);
            cbbStatus.Enabled = chkStatus.Checked;

            chkCustomerNo.Checked = IniHelper.GetBoolean("Main", "StatCustomerNo", false);
            cbbCustomerNo.Enabled = chkCustomerNo.Checked;

            chkCustomerName.Checked = IniHelper.GetBoolean("Main", "StatCustomerName", false);
            txtCustomerName.Enabled = chkCustomerName.Checked;

            chkCustomerPhone.Checked = IniHelper.GetBoolean("Main", "StatCustomerPhone", false);
            txtCustomerPhone.Enabled = chkCustomerPhone.Checked;

            chkApprove.Checked = IniHelper.GetBoolean("Main", "StatApprove", false);
            cbbApprove.Enabled = chkApprove.Checked;

            chkAccountant.Checked = IniHelper.GetBoolean("Main", "StatAccountant", false);
            cbbAccountant.Enabled = chkAccountant.Checked;
        }

        /// <summary>
        /// 初始化单据表列
        /// </summary>
        private void InitColumn_Receipt()
        {
            // Each AddColumn call takes a field name, a caption and then a bool, a summary type or
            // a date format; Count on Status gives the number of receipts and Sum totals the money
            // columns.
            GcHelper.Setting(gcStat_Receipt, false);

            GcHelper.AddColumn(gvStat_ReceiptMain, "Id",               "Id",           false);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Status",           "单据状态",     SummaryItemType.Count);
            GcHelper.AddColumn(gvStat_ReceiptMain, "ReceiptNo",        "单据编号",     true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "ReceiptDate",      "开单日期",     "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvStat_ReceiptMain, "CustomerNo",       "客户编号",     true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "CustomerName",     "客户名称",     true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "CustomerPhone",    "客户电话",     true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "CustomerAddress",  "客户地址",     true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Total",            "合计金额",     SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptMain, "ActualTotal",      "合计实收",     SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Prepay",           "订金金额",     SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Unpay",            "尾款金额",     SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Paytype",          "收款方式",     true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Approve",          "核准",         true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Accountant",       "会计",         true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "Creator",          "创建人",       true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "CreateDate",       "创建日期",     "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvStat_ReceiptMain, "MainRemark",       "收据备注",     true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "ForeColor",        "字体颜色",     false);
            GcHelper.AddColumn(gvStat_ReceiptMain, "PrintCount",       "打印次数",     true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "PrintLastMan",     "最后打印人",   true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "PrintLastTime",    "最后打印时间", "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvStat_ReceiptMain, "StatusEditCount",  "状态修改次数", true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "StatusLastEditor", "最后修改状态人", true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "StatusLastEditTime", "最后修改状态时间", "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvStat_ReceiptMain, "DataEditCount",    "单据修改次数", true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "DataLastEditor",   "最后修改单据人", true);
            GcHelper.AddColumn(gvStat_ReceiptMain, "DataLastEditTime", "最后修改单据时间", "yyyy-MM-dd HH:mm:ss");

            // Columns of the nested view that the designer links to the main view through the 单据明细
            // relation; Index carries the Count summary, so its summary is a line count.
            GcHelper.AddColumn(gvStat_ReceiptDetail, "Index",               "序号",       SummaryItemType.Count);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "GoodsNo",             "商品编号",   true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "GoodsName",           "商品名称",   true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "GoodsSpec",           "规格",       true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "GoodsVer",            "型号",       true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "GoodsUnit",           "单位",       true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "Num",                 "数量",       SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "GoodsPrice",          "单价",       true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "SubTotal",            "金额",       SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "Discount",            "折扣",       true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "DiscountPrice",       "折扣价",     true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "ActualSubTotal",      "实收金额",   SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "Enterprise",          "生产企业",   true);
            GcHelper.AddColumn(gvStat_ReceiptDetail, "DetailRemark",        "明细备注",   true);
        }

        /// <summary>
        /// 初始化明细表列
        /// </summary>
        private void InitColumn_Detail()
        {
            GcHelper.Setting(gcStat_Detail, false);

            // This flat grid mixes receipt columns such as Status and CustomerName with line
            // columns, which is why Stat_Detail joins the main table back onto the detail rows.
            GcHelper.AddColumn(gvStat_Detail, "Status",           "单据状态",   SummaryItemType.Count);
            GcHelper.AddColumn(gvStat_Detail, "ReceiptNo",        "单据编号",   true);
            GcHelper.AddColumn(gvStat_Detail, "ReceiptDate",      "开单日期",   "yyyy-MM-dd HH:mm:ss");
            GcHelper.AddColumn(gvStat_Detail, "CustomerNo",       "客户编号",   true);
            GcHelper.AddColumn(gvStat_Detail, "CustomerName",     "客户名称",   true);
            GcHelper.AddColumn(gvStat_Detail, "CustomerPhone",    "客户电话",   true);
            GcHelper.AddColumn(gvStat_Detail, "CustomerAddress",  "客户地址",   true);
            GcHelper.AddColumn(gvStat_Detail, "ForeColor",        "字体颜色",   false);
            GcHelper.AddColumn(gvStat_Detail, "Index",            "序号",       true);
            GcHelper.AddColumn(gvStat_Detail, "GoodsNo",          "商品编号",   true);
            GcHelper.AddColumn(gvStat_Detail, "GoodsName",        "商品名称",   true);
            GcHelper.AddColumn(gvStat_Detail, "GoodsUnit",        "单位",       true);
            GcHelper.AddColumn(gvStat_Detail, "Num",              "数量",       SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_Detail, "GoodsPrice",       "单价",       true);
            GcHelper.AddColumn(gvStat_Detail, "SubTotal",         "金额",       SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_Detail, "Discount",         "折扣",       true);
            GcHelper.AddColumn(gvStat_Detail, "DiscountPrice",    "折扣价",     true);
            GcHelper.AddColumn(gvStat_Detail, "ActualSubTotal",   "实收金额",   SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_Detail, "Enterprise",       "生产企业",   true);
            GcHelper.AddColumn(gvStat_Detail, "DetailRemark",     "明细备注",   true);
        }

        /// <summary>
        /// 初始化汇总表列
        /// </summary>
        private void InitColumn_Sale()
        {
            GcHelper.Setting(gcStat_Sale, false);

            // Column names match the aliases SumNum, SumSubTotal and SumActualSubTotal produced in
            // Stat_Sale, so the two must change together; the Count on GoodsNo gives the number of
            // grouped rows.
            GcHelper.AddColumn(gvStat_Sale, "GoodsNo",               "商品编号", SummaryItemType.Count);
            GcHelper.AddColumn(gvStat_Sale, "GoodsName",             "商品名称", true);
            GcHelper.AddColumn(gvStat_Sale, "GoodsUnit",             "单位",     true);
            GcHelper.AddColumn(gvStat_Sale, "SumNum",                "合计数量", SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_Sale, "GoodsPrice",            "单价",     true);
            GcHelper.AddColumn(gvStat_Sale, "SumSubTotal",           "合计金额", SummaryItemType.Sum);
            GcHelper.AddColumn(gvStat_Sale, "Discount",              "折扣",     true);
            GcHelper.AddColumn(gvStat_Sale, "DiscountPrice",         "折扣价",   true);
            GcHelper.AddColumn(gvStat_Sale, "SumActualSubTotal",     "合计实收金额", SummaryItemType.Sum);
        }
        #endregion

        #region 按钮：统计
        /// <summary>
        /// 按钮：统计
        /// </summary>
        private void btnStat_Click(object sender, EventArgs e)
        {
            // GetContent has to run first: the three Stat methods read the filter values only from
            // the members it fills, never from the editors directly.
            GetContent();
            Stat_Receipt();
            Stat_Detail();
            Stat_Sale();
        }
        #endregion

        /// <summary>
        /// 获取界面内容
        /// </summary>
        private void GetContent()
        {
            // Only the date part is kept: the start becomes that day at 00:00:00 and the end that
            // day at 23:59:59, so choosing the same day for both covers the whole day. Both are
            // text in yyyy-MM-dd HH:mm:ss form, whose character order follows time order, so the
            // string comparisons in the queries act as range tests.
            ReceiptMain.BeginDate            = deBeginDate.DateTime.ToString("yyyy-MM-dd 00:00:00");
            ReceiptMain.EndDate              = deEndDate.DateTime.ToString("yyyy-MM-dd 23:59:59");
            // Values are trimmed, so leading or trailing spaces typed into an editor do not reach
            // the query.
            ReceiptMain.Paytype              = cbbPaytype.Text.Trim();
            ReceiptMain.Status               = cbbStatus.Text.Trim();
            // Customer fields are kept on Customer rather than ReceiptMain, yet the queries
            // compare them with columns of the receipt tables.
            Customer.CustomerNo      = cbbCustomerNo.Text.Trim();
            Customer.CustomerName    = txtCustomerName.Text.Trim();
            Customer.CustomerPhone   = txtCustomerPhone.Text.Trim();
            ReceiptMain.Approve              = cbbApprove.Text.Trim();
            ReceiptMain.Accountant           = cbbAccountant.Text.Trim();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles every single quote so the value stays inside its quoted SQL literal: a'b
            // becomes a''b, which the database reads back as a'b. A null stays null, and string
            // concatenation then appends it as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 实现：主记录
        /// <summary>
        /// 统计：主记录
        /// </summary>
        private void Stat_Receipt()
        {
            //1 主记录
            var sql = new StringBuilder();
            sql.Append(" select * ");
            sql.Append(" from  tb_ReceiptMain ");
            // IfNull maps a missing IsDeleted to 0, so rows with a null flag count as not deleted;
            // only rows flagged 1 are left out.
            sql.Append(" where  IfNull(IsDeleted,0) <> 1 ");
            // Unless the user's Power is 管理员, the IsOnlyShowOwn setting limits results to receipts
            // the current user created.
            if (CurrentUser.Power != "管理员" && Setting.IsOnlyShowOwn)     sql.Append(" and Creator ='" + SqlText(CurrentUser.Username) + "'");
            // Each condition is added only when its checkbox is ticked, so a filled-in but
            // unticked editor has no effect; all added conditions are joined with and.
            if (chkBeginDate.Checked)       sql.Append(" and ReceiptDate  >='" + SqlText(ReceiptMain.BeginDate) + "'");
            if (chkEndDate.Checked)         sql.Append(" and ReceiptDate  <='" + SqlText(ReceiptMain.EndDate) + "'");
            if (chkPaytype.Checked)         sql.Append(" and Paytype       ='" + SqlText(ReceiptMain.Paytype) + "'");
            if (chkStatus.Checked)          sql.Append(" and Status        ='" + SqlText(ReceiptMain.Status) + "'");
            if (chkCustomerNo.Checked)      sql.Append(" and CustomerNo    ='" + SqlText(Customer.CustomerNo) + "'");
            if (chkCustomerName.Checked)    sql.Append(" and CustomerName  ='" + SqlText(Customer.CustomerName) + "'");
            if (chkCustomerPhone.Checked)   sql.Append(" and CustomerPhone ='" + SqlText(Customer.CustomerPhone) + "'");
            if (chkApprove.Checked)         sql.Append(" and Approve       ='" + SqlText(ReceiptMain.Approve) + "'");
            if (chkAccountant.Checked)      sql.Append(" and Accountant    ='" + SqlText(ReceiptMain.Accountant) + "'");

            //2 子单据
            var subSql = new StringBuilder();
            // This query has no where clause, so it returns every detail line in [Index] order,
            // with Index bracketed as an identifier; only the main query is filtered.
            subSql.Append(" select *                ");
            subSql.Append(" from   tb_ReceiptDetail ");
            subSql.Append(" order  by [Index]       ");

            // Both queries go to the same grid, whose level tree nests gvStat_ReceiptDetail under
            // gvStat_ReceiptMain.
            GcHelper.Bind(gcStat_Receipt, sql, subSql);
        }
        #endregion

        #region 实现：明细
        /// <summary>
        /// 实现：明细
        /// </summary>
        private void Stat_Detail()
        {
            var sql = new StringBuilder();
            sql.Append(" select * from ");
            // The inner query picks the detail lines whose receipt passes the filters and keeps
            // only their own columns as d2; the outer left join then brings back the receipt
            // columns, such as status and customer fields, for the flat grid. Every d2 row already
            // matched a receipt on Id, so the left join finds a match for each.
            sql.Append(" (select d.* ");
            sql.Append(" from  tb_ReceiptMain m, tb_ReceiptDetail d ");
            sql.Append(" where m.Id = d.Id ");
            // Filter columns are unqualified here, so each name must exist in only one of
            // tb_ReceiptMain and tb_ReceiptDetail for the database to resolve it.
            sql.Append(" and IfNull(IsDeleted,0) <> 1 ");
            if (CurrentUser.Power != "管理员" && Setting.IsOnlyShowOwn)     sql.Append(" and Creator ='" + SqlText(CurrentUser.Username) + "'");
            if (chkBeginDate.Checked)       sql.Append(" and ReceiptDate >='" + SqlText(ReceiptMain.BeginDate) + "'");
            if (chkEndDate.Checked)         sql.Append(" and ReceiptDate <='" + SqlText(ReceiptMain.EndDate) + "'");
            if (chkPaytype.Checked)         sql.Append(" and Paytype ='" + SqlText(ReceiptMain.Paytype) + "'");
            if (chkStatus.Checked)          sql.Append(" and Status ='" + SqlText(ReceiptMain.Status) + "'");
            if (chkCustomerNo.Checked)      sql.Append(" and CustomerNo ='" + SqlText(Customer.CustomerNo) + "'");
            if (chkCustomerName.Checked)    sql.Append(" and CustomerName ='" + SqlText(Customer.CustomerName) + "'");
            if (chkCustomerPhone.Checked)   sql.Append(" and CustomerPhone ='" + SqlText(Customer.CustomerPhone) + "'");
            if (chkApprove.Checked)         sql.Append(" and Approve ='" + SqlText(ReceiptMain.Approve) + "'");
            if (chkAccountant.Checked)      sql.Append(" and Accountant ='" + SqlText(ReceiptMain.Accountant) + "'");
            sql.Append(" ) d2 ");
            sql.Append(" left join tb_ReceiptMain m2 ");
            sql.Append(" on m2.Id = d2.Id ");

            // The query already returns one finished row per detail line, so a single query is
            // bound.
            GcHelper.Bind(gcStat_Detail, sql);
        }
        #endregion

        #region 实现：汇总
        /// <summary>
        /// 实现：汇总
        /// </summary>
        private void Stat_Sale()
        {
            var sql = new StringBuilder();
            // Lines are grouped by goods together with price and discount, so the same goods sold
            // at two prices give two rows: 2 units at 10 and 3 units at 10 with equal discount
            // merge into one row with SumNum 5, while a further unit at 12 forms its own row.
            sql.Append(" select GoodsNo,                                 ");
            sql.Append("        GoodsName,                               ");
            sql.Append("        GoodsSpec,                               ");
            sql.Append("        GoodsVer,                                ");
            sql.Append("        GoodsUnit,                               ");
            sql.Append("        GoodsPrice,                              ");
            sql.Append("        Discount,                                ");
            sql.Append("        DiscountPrice,                           ");
            sql.Append("        Sum(Num)            as SumNum,           ");
            sql.Append("        Sum(SubTotal)       as SumSubTotal,      ");
            sql.Append("        Sum(ActualSubTotal) as SumActualSubTotal ");
            sql.Append(" from tb_ReceiptMain m, tb_ReceiptDetail d       ");
            // The same filter block appears in Stat_Receipt and Stat_Detail; a change to one
            // filter needs the same change in all three methods to keep the tabs consistent.
            sql.Append(" where m.Id = d.Id ");
            sql.Append(" and IfNull(IsDeleted,0) <> 1 ");
            if (CurrentUser.Power != "管理员" && Setting.IsOnlyShowOwn) sql.Append(" and Creator ='" + SqlText(CurrentUser.Username) + "'");
            if (chkBeginDate.Checked) sql.Append(" and ReceiptDate >='" + SqlText(ReceiptMain.BeginDate) + "'");
            if (chkEndDate.Checked) sql.Append(" and ReceiptDate <='" + SqlText(ReceiptMain.EndDate) + "'");
            if (chkPaytype.Checked) sql.Append(" and Paytype ='" + SqlText(ReceiptMain.Paytype) + "'");
            if (chkStatus.Checked) sql.Append(" and Status ='" + SqlText(ReceiptMain.Status) + "'");
            if (chkCustomerNo.Checked) sql.Append(" and CustomerNo ='" + SqlText(Customer.CustomerNo) + "'");
            if (chkCustomerName.Checked) sql.Append(" and CustomerName ='" + SqlText(Customer.CustomerName) + "'");
            if (chkCustomerPhone.Checked) sql.Append(" and CustomerPhone ='" + SqlText(Customer.CustomerPhone) + "'");
            if (chkApprove.Checked) sql.Append(" and Approve ='" + SqlText(ReceiptMain.Approve) + "'");
            if (chkAccountant.Checked) sql.Append(" and Accountant ='" + SqlText(ReceiptMain.Accountant) + "'");
            sql.Append(" group by GoodsNo,      ");
            sql.Append("          GoodsName,    ");
            sql.Append("          GoodsSpec,    ");
            sql.Append("          GoodsVer,     ");
            sql.Append("          GoodsUnit,    ");
            sql.Append("          GoodsPrice,   ");
            sql.Append("          Discount,     ");
            sql.Append("          DiscountPrice ");

            // Bound like the flat grid: one query, one row per group.
            GcHelper.Bind(gcStat_Sale, sql);
        }
        #endregion

        #region 设置查询条件状态
        /// <summary>
        /// 设置查询状态
        /// </summary>
        private void chkBeginDate_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the matching editor and stores the choice under the key InitCheckState
            // reads, so the filter set survives restarts; the handlers below follow the same
            // pattern with their own keys.
            deBeginDate.Enabled = chkBeginDate.Checked;
            IniHelper.WriteBoolean("Main", "StatBeginDate", chkBeginDate.Checked);
        }

        /// <summary>
        /// 设置查询状态
        /// </summary>
        private void chkEndDate_CheckedChanged(object sender, EventArgs e)
        {
            deEndDate.Enabled = chkEndDate.Checked;
            IniHelper.WriteBoolean("Main", "StatEndDate", chkEndDate.Checked);
        }
        
        /// <summary>
        /// 设置查询状态
        /// </summary>
        private void chkPaytype_CheckedChanged(object sender, EventArgs e)
        {
            cbbPaytype.Enabled = chkPaytype.Checked;
            IniHelper.WriteBoolean("Main", "StatPaytype", chkPaytype.Checked);
        }
        
        /// <summary>
        /// 设置查询状态
        /// </summary>
        private void chkStatus_CheckedChanged(object sender, EventArgs e)
        {
            cbbStatus.Enabled = chkStatus.Checked;
            IniHelper.WriteBoolean("Main", "StatStatus", chkStatus.Checked);
        }
        
        /// <summary>
        /// 设置查询状态
        /// </summary>
        private void chkCustomerNo_CheckedChanged(object sender, EventArgs e)
        {
            cbbCustomerNo.Enabled = chkCustomerNo.Checked;
            IniHelper.WriteBoolean("Main", "StatCustomerNo", chkCustomerNo.Checked);
        }
        
        /// <summary>
        /// 设置查询状态
        /// </summary>
        private void chkCustomerName_CheckedChanged(object sender, EventArgs e)
        {
            txtCustomerName.Enabled = chkCustomerName.Checked;
            IniHelper.WriteBoolean("Main", "StatCustomerName", chkCustomerName.Checked);
        }
        
        /// <summary>
        /// 设置查询状态
        /// </summary>
        private void chkCustomerPhone_CheckedChanged(object sender, EventArgs e)
        {
            txtCustomerPhone.Enabled = chkCustomerPhone.Checked;
            IniHelper.WriteBoolean("Main", "StatCustomerPhone", chkCustomerPhone.Checked);
        }
        
        /// <summary>
        /// 设置查询状态
        /// </summary>
        private void chkApprove_CheckedChanged(object sender, EventArgs e)
        {
            cbbApprove.Enabled = chkApprove.Checked;
            IniHelper.WriteBoolean("Main", "StatApprove", chkApprove.Checked);
        }
        
        /// <summary>
        /// 设置查询状态
        /// </summary>
        private void chkAccountant_CheckedChanged(object sender, EventArgs e)
        {
            cbbAccountant.Enabled = chkAccountant.Checked;
            IniHelper.WriteBoolean("Main", "StatAccountant", chkAccountant.Checked);
        }
        #endregion

        #region 按钮：导出
        /// <summary>
        /// 按钮：导出主记录
        /// </summary>
        private void btnExportReceiptMain_Click(object sender, EventArgs e)
        {
            // Each export button pairs a grid with the caption of the tab that holds it.
            GcHelper.Export(gcStat_Receipt, grpReceipt.Text, true);
        }

        /// <summary>
        /// 按钮：导出明细
        /// </summary>
        private void btnExportReceiptDetail_Click(object sender, EventArgs e)
        {
            GcHelper.Export(gcStat_Detail, grpDetail.Text, true);
        }

        /// <summary>
        /// 按钮：导出汇总
        /// </summary>
        private void btnExportSale_Click(object sender, EventArgs e)
        {
            GcHelper.Export(gcStat_Sale, grpSale.Text, true);
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// 菜单
        /// </summary>
        private void popupMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The caption is copied before any branch changes it, so after the first branch
            // renames barBtnExpand the second test still sees the old text and the two never both
            // run on one click. Each click thus flips the caption and with it the action of the
            // next click.
            string itemName = e.Item.Caption;
            if (itemName == "展开全部节点")
            {
                barBtnExpand.Caption = "收缩全部节点";
                // Only the receipt main view has nested rows, which is why the MouseUp handlers of
                // the other grids hide this item.
                GcHelper.ExpandedAllRows(gvStat_ReceiptMain);
            }
            if (itemName == "收缩全部节点")
            {
                barBtnExpand.Caption = "展开全部节点";
                GcHelper.CollapseAllRows(gvStat_ReceiptMain);
            }
            if (itemName == "恢复默认显示格式")
            {
                // Columns are rebuilt before each saved layout is deleted, so the grids return to
                // the setup from the InitColumn methods, and the next close saves that default.
                InitColumn_Receipt();
                GcHelper.DeleteLayout(gcStat_Receipt);
                InitColumn_Detail();
                GcHelper.DeleteLayout(gcStat_Detail);
                InitColumn_Sale();
                GcHelper.DeleteLayout(gcStat_Sale);
            }
        }
        #endregion

        #region 客户编号-值变更：获取客户信息
        /// <summary>
        /// 客户编号-值变更：获取客户信息
        /// </summary>
        private void cbbCustomerNo_EditValueChanged(object sender, EventArgs e)
        {
            // Fills name and phone from the row chosen in the customer lookup; with the name or
            // phone filter ticked, these exact-match values then select that customer's receipts.
            txtCustomerName.Text = GLueHelper.GetCellValue(sender, "CustomerName");
            txtCustomerPhone.Text = GLueHelper.GetCellValue(sender, "CustomerPhone");
        }
        #endregion

        #region 表格
        /// <summary>
        /// 右键弹出菜单
        /// </summary>
        private void gcStat_Receipt_MouseUp(object sender, MouseEventArgs e)
        {
            // e.Location is relative to the grid, as CalcHitInfo expects; the menu opens only for
            // a right click on a data row, not on headers or empty space.
            GridHitInfo gridHitInfo = gvStat_ReceiptMain.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right && gridHitInfo.InDataRow)
            {
                // The popup menu is shared by the three grids, so each handler sets the expand
                // item's visibility before showing it: visible here, hidden for the other two.
                barBtnExpand.Visibility = BarItemVisibility.Always;
                // PointToScreen turns the grid-relative click point into the screen position
                // ShowPopup needs.
                popupMenu1.ShowPopup(gcStat_Receipt.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// 右键弹出菜单
        /// </summary>
        private void gcStat_Detail_MouseUp(object sender, MouseEventArgs e)
        {
            GridHitInfo gridHitInfo = gvStat_Detail.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right && gridHitInfo.InDataRow)
            {
                // Hidden because this grid has no nested rows to expand.
                barBtnExpand.Visibility = BarItemVisibility.Never;
                popupMenu1.ShowPopup(gcStat_Detail.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// 右键弹出菜单
        /// </summary>
        private void gcStat_Sale_MouseUp(object sender, MouseEventArgs e)
        {
            GridHitInfo gridHitInfo = gvStat_Sale.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right && gridHitInfo.InDataRow)
            {
                // Hidden for the same reason: the totals grid has no nested rows.
                barBtnExpand.Visibility = BarItemVisibility.Never;
                popupMenu1.ShowPopup(gcStat_Sale.PointToScreen(e.Location));
            }
        }
        #endregion
    }
}
