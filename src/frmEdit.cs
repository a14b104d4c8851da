/*
 * Runs the receipt entry form: a header of customer, car, driver, staff and money fields above a
 * detail grid, with a hidden goods grid that pops up to fill detail rows. Editing a quantity,
 * price, discount or amount cell recalculates that row, and CalcTotalMoney then refreshes the
 * totals and the unpaid amount. Saving always runs CalcTotalMoney, then GetMainContent, which
 * copies the inputs into the static holders ReceiptMain, Customer, Car, Driver, Goods and
 * ReceiptDetail. The SQL builders then read those holders into one text batch in fSQL, which
 * DBHelper.Insert runs. The ALLHelper flags IsEdit, IsPreview and IsSaveSuccess carry results
 * between handlers, such as from the template menu to the print step. Edit mode is marked by
 * btnEdit.Enabled: BeginEdit turns it on and EndEdit turns it off.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Text;

namespace Avatar
{
    public partial class FrmEdit : XtraForm
    {
        #region 页面
        
        /// <summary>
        /// Shared buffer for the save batch. btnAdd_Click and btnEdit_Click clear it before
        /// appending, so each save sends only its own statements.
        /// </summary>
        private StringBuilder fSQL = new StringBuilder();
        /// <summary>
        /// Gives other forms a handle on this form. It is set on each construction, so it points to
        /// the last FrmEdit created.
        /// </summary>
        public static FrmEdit Instance;
        
        #region Controls + ItemClickEvent
        
        

        public FrmEdit()
        {
            // Set before InitializeComponent so the handle exists even while the designer code is
            // still building controls.
            Instance = this;
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the form when it loads. Lookup editors get their columns before their data. The
        /// grids get their columns before rows are added. The drop-down buttons are tied to the
        /// template menu only after InitPopupTemplate has filled that menu.
        /// </summary>
        private void frmEdit_Load(object sender, EventArgs e)
        {
            CtrlHelper.SetLayoutControl(this.layoutControl1);

            ReceiptHelper.InitStatus(this.cbbStatus);

            // Fills pmTemplate from tb_Template. The three drop-down buttons below are pointed at
            // this menu.
            this.InitPopupTemplate();

            // For each lookup, the Init...Column call runs before the matching Init...Data call
            // that binds it.
            this.InitCustomerColumn();
            this.InitCustomerData();

            this.InitCarColumn();
            this.InitCarData();

            this.InitDriverColumn();
            this.InitDriverData();

            // Subscribes the grid handlers in code. ColumnHeaderMouseClick shares the CellMouseUp
            // handler because both events carry DataGridViewCellMouseEventArgs, which holds
            // RowIndex -1 for a header.
            this.dgvDetail.CellClick += dgvDetail_CellClick;
            this.dgvDetail.CellMouseUp += dgvDetail_CellMouseUp;
            this.dgvDetail.ColumnHeaderMouseClick += dgvDetail_CellMouseUp;
            this.dgvDetail.ColumnDisplayIndexChanged += dgvDetail_ColumnDisplayIndexChanged;
            this.dgvDetail.ColumnWidthChanged += dgvDetail_ColumnWidthChanged;
            this.dgvDetail.EditingControlShowing += dgvDetail_EditingControlShowing;
            this.dgvDetail.KeyDown += dgvDetail_KeyDown;
            this.dgvDetail.RowPostPaint += dgvDetail_RowPostPaint;

            this.dgvGoods.CellClick += dgvGoods_CellClick;
            this.dgvGoods.ColumnHeaderMouseClick += dgvGoods_CellMouseUp;
            this.dgvGoods.ColumnDisplayIndexChanged += dgvGoods_ColumnDisplayIndexChanged;
            this.dgvGoods.ColumnWidthChanged += dgvGoods_ColumnWidthChanged;
            this.dgvGoods.KeyDown += dgvGoods_KeyDown;
            this.dgvGoods.RowPostPaint += dgvGoods_RowPostPaint;

            //弹出菜单项点击事件
            this.barBtnCleanSelected.ItemClick += popupMenuItem_ItemClick;
            // Both popup items share one handler, which tells them apart by caption.
            this.barBtnCleanAll.ItemClick += popupMenuItem_ItemClick;

            CtrlHelper.InitDateEditStyle(this.deReceiptDate);

            // The column setup has to come before Rows.Add below, because a DataGridView without
            // columns refuses to add rows.
            DgvHelper.InitColumn(dgvDetail);
            DgvHelper.InitColumn(dgvGoods);

            // The approver and accountant boxes are filled from the same tb_User column. The
            // remark box reads tb_Remark. The pay type box is a checked combo, so it allows
            // several choices.
            CBoxEditHelper.InitComboBoxEdit(new ComboBoxEdit[] { this.cbbApprove, this.cbbAccountant }, "tb_User", "Username");
            CBoxEditHelper.InitComboBoxEdit(this.cbbMainRemark, "tb_Remark");
            CBoxEditHelper.InitCheckedComboBoxEdit(this.cbbPaytype, "tb_Paytype", "Content");

            // The drop-down parts of the three buttons open the shared pmTemplate menu through
            // barManager1.
            this.btnAdd_Preview.MenuManager = this.barManager1;
            this.btnAdd_Print.MenuManager = this.barManager1;
            this.btnEdit.MenuManager = this.barManager1;

            this.btnAdd_Preview.DropDownControl = this.pmTemplate;
            this.btnAdd_Print.DropDownControl = this.pmTemplate;
            this.btnEdit.DropDownControl = this.pmTemplate;

            // Shows the next receipt number at start. btnAdd_Click checks it again before saving.
            this.lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();

            // Makes the template menu at least as wide as the preview button it drops from.
            pmTemplate.MinWidth = btnAdd_Preview.Width;

            // Creates a fixed number of blank detail rows (Setting.DetailRows). ShowReceipt later
            // writes saved detail lines into these rows by index.
            this.dgvDetail.Rows.Add(Setting.DetailRows);

            // A stored true (the default) starts the one-second clock, and deReceiptDate then
            // becomes read-only and follows the current time. A stored false leaves the date
            // editable. itemReceiptDate_DoubleClick switches the mode and writes the same key
            // back.
            timerReceiptDate.Enabled = IniHelper.GetBoolean("Main", "CanEditDate", true);
            deReceiptDate.ReadOnly = timerReceiptDate.Enabled;
            if (timerReceiptDate.Enabled)
                itemReceiptDate.OptionsToolTip.ToolTip = "双击可更改日期";
            else
                itemReceiptDate.OptionsToolTip.ToolTip = "双击自动更新日期";

            ReceiptHelper.InitTranslate(this);
        }

        #endregion

        #region 客户信息

        /// <summary>
        /// The field names and the captions pair up by position, so the two arrays must stay the
        /// same length and in the same order.
        /// </summary>
        private void InitCustomerColumn()
        {
            GLueHelper.InitColumn(this.cbbCustomerNo, new string[] { "CustomerNo", "CustomerName", "CustomerPhone", "CustomerAddress" },
                     new string[] { "客户编号", "客户名称", "客户电话", "客户地址" });
        }

        /// <summary>
        /// Public and rerun after each successful save, so the customer lookup rebinds from
        /// tb_Customer, ordered by customer number.
        /// </summary>
        public void InitCustomerData()
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" select *            ");
            sbSql.Append(" from  tb_Customer   ");
            sbSql.Append(" order by CustomerNo ");

            GLueHelper.Bind(cbbCustomerNo, sbSql, "CustomerNo");
        }

        #endregion

        #region 车辆司机

        private void InitCarColumn()
        {
            GLueHelper.InitColumn(this.cbbCarType, new string[] { "CarType", "CarNo" },
                     new string[] { "车辆类型", "车牌号码" });
        }

        /// <summary>
        /// Binds every tb_Car row to the car-type lookup with no ordering. Choosing a row copies
        /// its CarNo into txtCarNo through cbbCarType_EditValueChanged.
        /// </summary>
        public void InitCarData()
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" select *     ");
            sbSql.Append(" from  tb_Car ");

            GLueHelper.Bind(this.cbbCarType, sbSql, "CarType");
        }

        private void InitDriverColumn()
        {
            GLueHelper.InitColumn(this.cbbDriverName, new string[] { "DriverName", "DriverPhone" },
                     new string[] { "司机姓名", "司机电话" });
        }

        /// <summary>
        /// Binds every tb_Driver row to the driver lookup. Choosing a row copies its DriverPhone
        /// into txtDriverPhone.
        /// </summary>
        public void InitDriverData()
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" select *     ");
            sbSql.Append(" from  tb_Driver ");

            GLueHelper.Bind(this.cbbDriverName, sbSql, "DriverName");
        }

        #endregion
        
        #region pop模板
        #region 弹出菜单

        /// <summary>
        /// 生成窗体菜单：打印模板名称
        /// </summary>
        public void InitPopupTemplate()
        {
            // Any failure while reading templates is caught and passed to MT.Error with the method
            // name, so the form still loads with an empty or partial menu.
            try
            {
                // The menu gets a manager of its own here, replacing barManager1 from the
                // designer. pmTemplate_ItemClick walks this manager's Items to uncheck them.
                BarManager manager = new BarManager();

                pmTemplate.Manager = manager;
                // Clearing first keeps a repeated call from listing templates twice.
                pmTemplate.ItemLinks.Clear();

                StringBuilder sbSql = new StringBuilder();
                sbSql.Append(" select *            ");
                sbSql.Append(" from   tb_Template  ");
                sbSql.Append(" order by Title      ");
                using (DataTable dt = DBHelper.GetDataTable(sbSql))
                {
                    // An empty table leaves the menu empty, so the drop-down parts of the buttons
                    // show nothing to pick.
                    if (dt.Rows.Count == 0) return;

                    BarCheckItem btnItem;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        btnItem = new BarCheckItem();
                        // The template Id is kept in Tag. pmTemplate_ItemClick sends it back in
                        // the IsDefault update.
                        btnItem.Tag = dt.Rows[i]["Id"].ToString();
                        btnItem.Caption = dt.Rows[i]["Title"].ToString();
                        // A null IsDefault counts as not default. Any other value goes through
                        // Convert.ToBoolean.
                        if (Convert.IsDBNull(dt.Rows[i]["IsDefault"]))
                        {
                            btnItem.Checked = false;
                        }
                        else
                        {
                            btnItem.Checked = Convert.ToBoolean(dt.Rows[i]["IsDefault"]);
                        }
                        btnItem.ItemClick += pmTemplate_ItemClick;

                        pmTemplate.AddItem(btnItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message starts with the method name, then the exception text.
                MT.Error("FrmEdit.InitPopupTemplate: \n" + ex.Message);
            }
        }

        /// <summary>
        /// Choosing a template does three things in order. It makes the template the single
        /// default, both on screen and in tb_Template. It saves the receipt through the edit or add
        /// path, picked by ALLHelper.IsEdit, which the button's ShowDropDownControl handler set
        /// when the menu opened. It then prints, but only if the save set IsSaveSuccess.
        /// </summary>
        void pmTemplate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Unchecks every item in the manager and then checks the clicked one, so exactly one
            // item shows as default.
            for (int i = 0; i < pmTemplate.Manager.Items.Count; i++)
            {
                (pmTemplate.Manager.Items[i] as BarCheckItem).Checked = false;
            }
            (e.Item as BarCheckItem).Checked = true;

            // One batch with two statements: the first sets IsDefault to 'False' on all rows, the
            // second sets it to 'True' on the chosen Id. The single quotes in the Id are doubled
            // by SqlText.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" update tb_Template     ");
            sbSql.Append(" set IsDefault ='False';");
            sbSql.Append(" update tb_Template     ");
            sbSql.Append(" set IsDefault ='True'  ");
            sbSql.Append(" where Id      ='" + SqlText(e.Item.Tag?.ToString()) + "'");
            DBHelper.Update(sbSql);

            // The sender is a menu item, not a SimpleButton, so btnAdd_Click shows no "saved"
            // message on this path.
            if (ALLHelper.IsEdit) this.btnEdit_Click(sender, e);
            else this.btnAdd_Click(sender, e);
            // The flag is reset once read, so a later print cannot ride on the result of this
            // save.
            if (!ALLHelper.IsSaveSuccess) return;
            ALLHelper.IsSaveSuccess = false;
            ReportHelper.PrintReport();
        }

        #endregion
        #endregion

        #region 商品资料
        #region 商品资料填充

        /// <summary>
        /// Refills the goods popup grid with tb_Goods rows matching a keyword. Without an argument,
        /// the keyword is the text of the current detail cell, so dgvDetail.CurrentCell must not be
        /// null then. Typing "A1" searches '%A1%' across number, name, spec and version.
        /// </summary>
        private void InitPopupGoods(string keyword = null)
        {
            this.dgvGoods.ReadOnly = true;
            this.dgvGoods.MultiSelect = false;
            this.dgvGoods.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The value is wrapped as a quoted LIKE pattern after its single quotes are doubled.
            // Convert.ToString turns a null cell into "", which gives '%%'.
            if (keyword == null)
                keyword = "'%" + SqlText(Convert.ToString(this.dgvDetail.CurrentCell.Value)) + "%'";
            else
                keyword = "'%" + SqlText(keyword) + "%'";

            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" select *         ");
            sbSql.Append(" from  tb_Goods ");

            // An empty keyword becomes exactly '%%'. In that case the WHERE clause is left out and
            // every goods row is listed.
            if (keyword.Trim() != "'%%'")
            {
                sbSql.Append(" where GoodsNo   like " + keyword);
                sbSql.Append(" or    GoodsName like " + keyword);
                sbSql.Append(" or    GoodsSpec like " + keyword);
                sbSql.Append(" or    GoodsVer  like " + keyword);
            }

            sbSql.Append(" order by GoodsNo ");

            // Ordering by GoodsNo keeps the popup list stable between searches.
            DgvHelper.Bind(this.dgvGoods, sbSql);
        }
        #endregion


        #endregion

        #endregion
        #region 事件
        #region Glue

        #region 客户信息

        /// <summary>
        /// Copies the name, phone and address columns of the row picked in the customer lookup into
        /// the three text boxes.
        /// </summary>
        private void glueCustomerNo_EditValueChanged(object sender, EventArgs e)
        {
            this.txtCustomerName.Text = GLueHelper.GetCellValue(sender, "CustomerName");

            this.txtCustomerPhone.Text = GLueHelper.GetCellValue(sender, "CustomerPhone");

            this.txtCustomerAddress.Text = GLueHelper.GetCellValue(sender, "CustomerAddress");
        }

        /// <summary>
        /// Empties the customer number and its three text fields.
        /// </summary>
        private void CleanCustomer()
        {
            this.cbbCustomerNo.Text = "";
            this.txtCustomerName.Text = "";
            this.txtCustomerPhone.Text = "";
            this.txtCustomerAddress.Text = "";
        }

        #endregion

        #endregion

        #region XtraGrid

        /// <summary>
        /// Clears the detail rows and puts "0" in the four money boxes. Each assignment raises that
        /// box's change handler, and those handlers also write txtUnpay.
        /// </summary>
        private void CleanAllDetail()
        {
            DgvHelper.CleanAllRow(this.dgvDetail);

            //汇总信息
            this.txtTotal.Text = "0";
            this.txtActualTotal.Text = "0";
            this.txtPrepay.Text = "0";
            this.txtUnpay.Text = "0";
            this.txtUnpay.Text = "0";
        }

        /// <summary>
        /// Writes "" into every cell of the current detail row. dgvDetail.CurrentRow must not be
        /// null.
        /// </summary>
        private void CleanCurrDetail()
        {
            for (int i = 0; i < this.dgvDetail.ColumnCount; i++)
            {
                this.dgvDetail.Rows[this.dgvDetail.CurrentRow.Index].Cells[i].Value = "";
            }
        }

        #region 汇总合计

        /// <summary>
        /// Sums SubTotal into Total and ActualSubTotal into ActualTotal over every grid row, and
        /// shows both sums. It then sets the unpaid amount: zero when no deposit is entered,
        /// otherwise ActualTotal minus Prepay. Example: actual 40 with prepay 10 gives 30.
        /// </summary>
        private void CalcTotalMoney()
        {
            // The sums live in static ReceiptMain fields, so they must be reset before the loop or
            // earlier sums would carry over.
            ReceiptMain.Total = 0;
            ReceiptMain.ActualTotal = 0;
            for (int i = 0; i < this.dgvDetail.RowCount; ++i)
            {
                ReceiptDetail.SubTotal = DgvHelper.GetDecimal(dgvDetail, i, "SubTotal");
                ReceiptMain.Total += ReceiptDetail.SubTotal;

                ReceiptDetail.ActualSubTotal = DgvHelper.GetDecimal(dgvDetail, i, "ActualSubTotal");
                ReceiptMain.ActualTotal += ReceiptDetail.ActualSubTotal;
            }
            // Setting these texts fires txtTotal_TextChanged and txtActualTotal_EditValueChanged,
            // which write txtUnpay in their own way. The block below runs last, so its value is
            // the one that stays.
            this.txtTotal.Text = ReceiptMain.Total.ToString();
            this.txtActualTotal.Text = ReceiptMain.ActualTotal.ToString();

            // Putting "0" in front lets an empty box read as 0, and "12.5" becomes "012.5", which
            // is still 12.5. Text with a leading minus sign does not parse after the prefix, and
            // Convert.ToDecimal throws a FormatException.
            ReceiptMain.Prepay = Convert.ToDecimal("0" + this.txtPrepay.Text);
            // With no deposit, the unpaid amount shows 0, not the actual total.
            if (ReceiptMain.Prepay == 0)
            {
                this.txtUnpay.Text = "0";
            }
            else
            {
                ReceiptMain.Unpay = ReceiptMain.ActualTotal - ReceiptMain.Prepay;
                this.txtUnpay.Text = ReceiptMain.Unpay.ToString();
            }
        }

        #endregion

        #endregion

        #region 添加、修改单据

        /// <summary>
        /// Copies every header input into the static holders and works out the text and
        /// digit-position forms of the four amounts. It returns false only when Total is 0 or less,
        /// and then nothing below the check runs. Callers run CalcTotalMoney first so the boxes
        /// read here match the grid.
        /// </summary>
        private bool GetMainContent()
        {
            ReceiptMain.ReceiptNo = lblReceiptNo.Text;
            // The date and the timestamps below are kept as "yyyy-MM-dd HH:mm:ss" text and put
            // into the SQL as text.
            ReceiptMain.ReceiptDate = this.deReceiptDate.DateTime.ToString("yyyy-MM-dd HH:mm:ss");
            Customer.CustomerNo = this.cbbCustomerNo.Text;
            Customer.CustomerName = this.txtCustomerName.Text;
            Customer.CustomerPhone = this.txtCustomerPhone.Text;
            Customer.CustomerAddress = this.txtCustomerAddress.Text;
            Car.CarType = this.cbbCarType.Text;
            Car.CarNo = this.txtCarNo.Text;
            Driver.DriverName = this.cbbDriverName.Text;
            Driver.DriverPhone = this.txtDriverPhone.Text;
            ReceiptMain.Approve = this.cbbApprove.Text;
            ReceiptMain.Accountant = this.cbbAccountant.Text;
            // Creator and CreateDate are set on every call. EditReceiptMain leaves both out of its
            // update, so on the edit path these two values are not stored.
            ReceiptMain.Creator = CurrentUser.Username;
            ReceiptMain.CreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ReceiptMain.Paytype = this.cbbPaytype.Text;
            ReceiptMain.MainRemark = this.cbbMainRemark.Text;
            // Empty text reads as 0, so a blank total also fails this check.
            ReceiptMain.Total = Convert.ToDecimal("0" + this.txtTotal.Text);
            if (ReceiptMain.Total <= 0)
            {
                MT.Error("合计金额不能小于或等于 0 ，\n\n 填写下面的单据明细会自动计算出合计金额！");
                return false;
            }
            else
            {
                // Each amount is stored as its number, as the text from RMBHelper.MoneyToCHS, and
                // as fifteen separate positions from StringHelper.GetDigitOfNumber.
                ReceiptMain.TotalBig = RMBHelper.MoneyToCHS(ReceiptMain.Total);
                // The field suffix follows the position argument: 15 fills Total12, and 4 fills
                // Total1, so the suffix is the position minus 3. Positions 3, 2 and 1 fill
                // Total_1, Total_2 and Total_3. ActualTotal, Prepay and Unpay below use the same
                // pattern.
                ReceiptMain.Total12 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 15);
                ReceiptMain.Total11 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 14);
                ReceiptMain.Total10 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 13);
                ReceiptMain.Total9 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 12);
                ReceiptMain.Total8 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 11);
                ReceiptMain.Total7 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 10);
                ReceiptMain.Total6 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 9);
                ReceiptMain.Total5 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 8);
                ReceiptMain.Total4 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 7);
                ReceiptMain.Total3 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 6);
                ReceiptMain.Total2 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 5);
                ReceiptMain.Total1 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 4);
                ReceiptMain.Total_1 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 3);
                ReceiptMain.Total_2 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 2);
                ReceiptMain.Total_3 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 1);

                ReceiptMain.ActualTotal = Convert.ToDecimal("0" + this.txtActualTotal.Text);
                ReceiptMain.ActualTotalBig = RMBHelper.MoneyToCHS(ReceiptMain.ActualTotal);

                ReceiptMain.ActualTotal12 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 15);
                ReceiptMain.ActualTotal11 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 14);
                ReceiptMain.ActualTotal10 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 13);
                ReceiptMain.ActualTotal9 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 12);
                ReceiptMain.ActualTotal8 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 11);
                ReceiptMain.ActualTotal7 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 10);
                ReceiptMain.ActualTotal6 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 9);
                ReceiptMain.ActualTotal5 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 8);
                ReceiptMain.ActualTotal4 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 7);
                ReceiptMain.ActualTotal3 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 6);
                ReceiptMain.ActualTotal2 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 5);
                ReceiptMain.ActualTotal1 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 4);
                ReceiptMain.ActualTotal_1 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 3);
                ReceiptMain.ActualTotal_2 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 2);
                ReceiptMain.ActualTotal_3 = StringHelper.GetDigitOfNumber(ReceiptMain.ActualTotal, 1);

                ReceiptMain.Prepay = Convert.ToDecimal("0" + this.txtPrepay.Text);
                ReceiptMain.PrepayBig = RMBHelper.MoneyToCHS(ReceiptMain.Prepay);

                ReceiptMain.Prepay12 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 15);
                ReceiptMain.Prepay11 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 14);
                ReceiptMain.Prepay10 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 13);
                ReceiptMain.Prepay9 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 12);
                ReceiptMain.Prepay8 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 11);
                ReceiptMain.Prepay7 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 10);
                ReceiptMain.Prepay6 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 9);
                ReceiptMain.Prepay5 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 8);
                ReceiptMain.Prepay4 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 7);
                ReceiptMain.Prepay3 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 6);
                ReceiptMain.Prepay2 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 5);
                ReceiptMain.Prepay1 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 4);
                ReceiptMain.Prepay_1 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 3);
                ReceiptMain.Prepay_2 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 2);
                ReceiptMain.Prepay_3 = StringHelper.GetDigitOfNumber(ReceiptMain.Prepay, 1);

                // Unpay is read back from its box, not worked out here. Whatever the change
                // handlers last wrote there is what gets saved.
                ReceiptMain.Unpay = Convert.ToDecimal("0" + this.txtUnpay.Text);
                ReceiptMain.UnpayBig = RMBHelper.MoneyToCHS(ReceiptMain.Unpay);

                ReceiptMain.Unpay12 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 15);
                ReceiptMain.Unpay11 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 14);
                ReceiptMain.Unpay10 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 13);
                ReceiptMain.Unpay9 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 12);
                ReceiptMain.Unpay8 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 11);
                ReceiptMain.Unpay7 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 10);
                ReceiptMain.Unpay6 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 9);
                ReceiptMain.Unpay5 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 8);
                ReceiptMain.Unpay4 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 7);
                ReceiptMain.Unpay3 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 6);
                ReceiptMain.Unpay2 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 5);
                ReceiptMain.Unpay1 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 4);
                ReceiptMain.Unpay_1 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 3);
                ReceiptMain.Unpay_2 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 2);
                ReceiptMain.Unpay_3 = StringHelper.GetDigitOfNumber(ReceiptMain.Unpay, 1);

                // Status text is saved as shown. EditReceiptMain does not write it.
                ReceiptMain.Status = this.cbbStatus.Text;

                ReceiptMain.DataLastEditor = CurrentUser.Username;
                ReceiptMain.DataLastEditTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                return true;
            }
        }

        #region AddReceiptMain

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Brien
        /// becomes O''Brien. A null stays null, and C# string concatenation then adds it as
        /// nothing, so a null field is stored as ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the INSERT for one tb_ReceiptMain row from the ReceiptMain, Customer, Car and
        /// Driver holders. GetMainContent must have run first. Each value sits at the same position
        /// as its column name, so a column has to be added to both lists together.
        /// </summary>
        public StringBuilder AddReceiptMain()
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" insert into tb_ReceiptMain ( ");
            sbSql.Append(" Id,              ");
            sbSql.Append(" ReceiptNo,       ");
            sbSql.Append(" ReceiptDate,     ");
            sbSql.Append(" CustomerNo,      ");
            sbSql.Append(" CustomerName,    ");
            sbSql.Append(" CustomerPhone,   ");
            sbSql.Append(" CustomerAddress, ");
            sbSql.Append(" CarType,         ");
            sbSql.Append(" CarNo,           ");
            sbSql.Append(" DriverName,      ");
            sbSql.Append(" DriverPhone,     ");
            sbSql.Append(" Approve,         ");
            sbSql.Append(" Accountant,      ");
            sbSql.Append(" Creator,         ");
            sbSql.Append(" CreateDate,      ");
            sbSql.Append(" Paytype,         ");
            sbSql.Append(" MainRemark,      ");
            sbSql.Append(" Total,           ");
            sbSql.Append(" TotalBig,        ");
            sbSql.Append(" Total12,         ");
            sbSql.Append(" Total11,         ");
            sbSql.Append(" Total10,         ");
            sbSql.Append(" Total9,          ");
            sbSql.Append(" Total8,          ");
            sbSql.Append(" Total7,          ");
            sbSql.Append(" Total6,          ");
            sbSql.Append(" Total5,          ");
            sbSql.Append(" Total4,          ");
            sbSql.Append(" Total3,          ");
            sbSql.Append(" Total2,          ");
            sbSql.Append(" Total1,          ");
            sbSql.Append(" Total_1,         ");
            sbSql.Append(" Total_2,         ");
            sbSql.Append(" Total_3,         ");
            sbSql.Append(" ActualTotal,     ");
            sbSql.Append(" ActualTotalBig,  ");
            sbSql.Append(" ActualTotal12,   ");
            sbSql.Append(" ActualTotal11,   ");
            sbSql.Append(" ActualTotal10,   ");
            sbSql.Append(" ActualTotal9,    ");
            sbSql.Append(" ActualTotal8,    ");
            sbSql.Append(" ActualTotal7,    ");
            sbSql.Append(" ActualTotal6,    ");
            sbSql.Append(" ActualTotal5,    ");
            sbSql.Append(" ActualTotal4,    ");
            sbSql.Append(" ActualTotal3,    ");
            sbSql.Append(" ActualTotal2,    ");
            sbSql.Append(" ActualTotal1,    ");
            sbSql.Append(" ActualTotal_1,   ");
            sbSql.Append(" ActualTotal_2,   ");
            sbSql.Append(" ActualTotal_3,   ");
            sbSql.Append(" Prepay,            ");
            sbSql.Append(" PrepayBig,         ");
            sbSql.Append(" Prepay12,          ");
            sbSql.Append(" Prepay11,          ");
            sbSql.Append(" Prepay10,          ");
            sbSql.Append(" Prepay9,           ");
            sbSql.Append(" Prepay8,           ");
            sbSql.Append(" Prepay7,           ");
            sbSql.Append(" Prepay6,           ");
            sbSql.Append(" Prepay5,           ");
            sbSql.Append(" Prepay4,           ");
            sbSql.Append(" Prepay3,           ");
            sbSql.Append(" Prepay2,           ");
            sbSql.Append(" Prepay1,           ");
            sbSql.Append(" Prepay_1,          ");
            sbSql.Append(" Prepay_2,          ");
            sbSql.Append(" Prepay_3,          ");
            sbSql.Append(" Unpay,          ");
            sbSql.Append(" UnpayBig,       ");
            sbSql.Append(" Unpay12,        ");
            sbSql.Append(" Unpay11,        ");
            sbSql.Append(" Unpay10,        ");
            sbSql.Append(" Unpay9,         ");
            sbSql.Append(" Unpay8,         ");
            sbSql.Append(" Unpay7,         ");
            sbSql.Append(" Unpay6,         ");
            sbSql.Append(" Unpay5,         ");
            sbSql.Append(" Unpay4,         ");
            sbSql.Append(" Unpay3,         ");
            sbSql.Append(" Unpay2,         ");
            sbSql.Append(" Unpay1,         ");
            sbSql.Append(" Unpay_1,        ");
            sbSql.Append(" Unpay_2,        ");
            sbSql.Append(" Unpay_3,        ");

            sbSql.Append(" Status           ");
            sbSql.Append(" ) values (       ");
            // Id goes in without quotes. Every later value is quoted, because each append ends
            // with "','", which closes one literal and opens the next.
            sbSql.Append(ReceiptMain.Id + ",'");
            sbSql.Append(SqlText(ReceiptMain.ReceiptNo) + "','");
            sbSql.Append(ReceiptMain.ReceiptDate + "','");
            sbSql.Append(SqlText(Customer.CustomerNo) + "','");
            sbSql.Append(SqlText(Customer.CustomerName) + "','");
            sbSql.Append(SqlText(Customer.CustomerPhone) + "','");
            sbSql.Append(SqlText(Customer.CustomerAddress) + "','");
            sbSql.Append(SqlText(Car.CarType) + "','");
            sbSql.Append(SqlText(Car.CarNo) + "','");
            sbSql.Append(SqlText(Driver.DriverName) + "','");
            sbSql.Append(SqlText(Driver.DriverPhone) + "','");
            sbSql.Append(SqlText(ReceiptMain.Approve) + "','");
            sbSql.Append(SqlText(ReceiptMain.Accountant) + "','");
            sbSql.Append(SqlText(ReceiptMain.Creator) + "','");
            sbSql.Append(ReceiptMain.CreateDate + "','");
            sbSql.Append(SqlText(ReceiptMain.Paytype) + "','");
            sbSql.Append(SqlText(ReceiptMain.MainRemark) + "','");
            sbSql.Append(ReceiptMain.Total.ToString()+ "','");
            sbSql.Append(ReceiptMain.TotalBig + "','");
            sbSql.Append(ReceiptMain.Total12 + "','");
            sbSql.Append(ReceiptMain.Total11 + "','");
            sbSql.Append(ReceiptMain.Total10 + "','");
            sbSql.Append(ReceiptMain.Total9 + "','");
            sbSql.Append(ReceiptMain.Total8 + "','");
            sbSql.Append(ReceiptMain.Total7 + "','");
            sbSql.Append(ReceiptMain.Total6 + "','");
            sbSql.Append(ReceiptMain.Total5 + "','");
            sbSql.Append(ReceiptMain.Total4 + "','");
            sbSql.Append(ReceiptMain.Total3 + "','");
            sbSql.Append(ReceiptMain.Total2 + "','");
            sbSql.Append(ReceiptMain.Total1 + "','");
            sbSql.Append(ReceiptMain.Total_1 + "','");
            sbSql.Append(ReceiptMain.Total_2 + "','");
            sbSql.Append(ReceiptMain.Total_3 + "','");
            sbSql.Append(ReceiptMain.ActualTotal.ToString() + "','");
            sbSql.Append(ReceiptMain.ActualTotalBig + "','");
            sbSql.Append(ReceiptMain.ActualTotal12 + "','");
            sbSql.Append(ReceiptMain.ActualTotal11 + "','");
            sbSql.Append(ReceiptMain.ActualTotal10 + "','");
            sbSql.Append(ReceiptMain.ActualTotal9 + "','");
            sbSql.Append(ReceiptMain.ActualTotal8 + "','");
            sbSql.Append(ReceiptMain.ActualTotal7 + "','");
            sbSql.Append(ReceiptMain.ActualTotal6 + "','");
            sbSql.Append(ReceiptMain.ActualTotal5 + "','");
            sbSql.Append(ReceiptMain.ActualTotal4 + "','");
            sbSql.Append(ReceiptMain.ActualTotal3 + "','");
            sbSql.Append(ReceiptMain.ActualTotal2 + "','");
            sbSql.Append(ReceiptMain.ActualTotal1 + "','");
            sbSql.Append(ReceiptMain.ActualTotal_1 + "','");
            sbSql.Append(ReceiptMain.ActualTotal_2 + "','");
            sbSql.Append(ReceiptMain.ActualTotal_3 + "','");
            sbSql.Append(ReceiptMain.Prepay.ToString() + "','");
            sbSql.Append(ReceiptMain.PrepayBig + "','");
            sbSql.Append(ReceiptMain.Prepay12 + "','");
            sbSql.Append(ReceiptMain.Prepay11 + "','");
            sbSql.Append(ReceiptMain.Prepay10 + "','");
            sbSql.Append(ReceiptMain.Prepay9 + "','");
            sbSql.Append(ReceiptMain.Prepay8 + "','");
            sbSql.Append(ReceiptMain.Prepay7 + "','");
            sbSql.Append(ReceiptMain.Prepay6 + "','");
            sbSql.Append(ReceiptMain.Prepay5 + "','");
            sbSql.Append(ReceiptMain.Prepay4 + "','");
            sbSql.Append(ReceiptMain.Prepay3 + "','");
            sbSql.Append(ReceiptMain.Prepay2 + "','");
            sbSql.Append(ReceiptMain.Prepay1 + "','");
            sbSql.Append(ReceiptMain.Prepay_1 + "','");
            sbSql.Append(ReceiptMain.Prepay_2 + "','");
            sbSql.Append(ReceiptMain.Prepay_3 + "','");
            sbSql.Append(ReceiptMain.Unpay.ToString() + "','");
            sbSql.Append(ReceiptMain.UnpayBig + "','");
            sbSql.Append(ReceiptMain.Unpay12 + "','");
            sbSql.Append(ReceiptMain.Unpay11 + "','");
            sbSql.Append(ReceiptMain.Unpay10 + "','");
            sbSql.Append(ReceiptMain.Unpay9 + "','");
            sbSql.Append(ReceiptMain.Unpay8 + "','");
            sbSql.Append(ReceiptMain.Unpay7 + "','");
            sbSql.Append(ReceiptMain.Unpay6 + "','");
            sbSql.Append(ReceiptMain.Unpay5 + "','");
            sbSql.Append(ReceiptMain.Unpay4 + "','");
            sbSql.Append(ReceiptMain.Unpay3 + "','");
            sbSql.Append(ReceiptMain.Unpay2 + "','");
            sbSql.Append(ReceiptMain.Unpay1 + "','");
            sbSql.Append(ReceiptMain.Unpay_1 + "','");
            sbSql.Append(ReceiptMain.Unpay_2 + "','");
            sbSql.Append(ReceiptMain.Unpay_3 + "','");

            // Status closes the last literal, and the statement ends with a semicolon so more
            // statements can follow in the same batch.
            sbSql.Append(SqlText(ReceiptMain.Status) + "');");

            return sbSql;
        }

        /// <summary>
        /// Builds the UPDATE for the receipt whose Id is in ReceiptMain.Id. ReceiptNo, Status,
        /// Creator and CreateDate are not in the SET list, so an edit keeps their stored values.
        /// </summary>
        private StringBuilder EditReceiptMain()
        {
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" update tb_ReceiptMain set ");
            sbSql.Append(" ReceiptDate      ='" + ReceiptMain.ReceiptDate + "',");
            sbSql.Append(" CustomerNo       ='" + SqlText(Customer.CustomerNo) + "',");
            sbSql.Append(" CustomerName     ='" + SqlText(Customer.CustomerName) + "',");
            sbSql.Append(" CustomerPhone    ='" + SqlText(Customer.CustomerPhone) + "',");
            sbSql.Append(" CustomerAddress  ='" + SqlText(Customer.CustomerAddress) + "',");
            sbSql.Append(" CarType          ='" + SqlText(Car.CarType) + "',");
            sbSql.Append(" CarNo            ='" + SqlText(Car.CarNo) + "',");
            sbSql.Append(" DriverName       ='" + SqlText(Driver.DriverName) + "',");
            sbSql.Append(" DriverPhone      ='" + SqlText(Driver.DriverPhone) + "',");
            sbSql.Append(" Approve          ='" + SqlText(ReceiptMain.Approve) + "',");
            sbSql.Append(" Accountant       ='" + SqlText(ReceiptMain.Accountant) + "',");
            sbSql.Append(" Paytype          ='" + SqlText(ReceiptMain.Paytype) + "',");
            sbSql.Append(" MainRemark       ='" + SqlText(ReceiptMain.MainRemark) + "',");
            sbSql.Append(" Total            ='" + ReceiptMain.Total.ToString() + "',");
            sbSql.Append(" TotalBig         ='" + ReceiptMain.TotalBig + "',");
            sbSql.Append(" Total12          ='" + ReceiptMain.Total12 + "',");
            sbSql.Append(" Total11          ='" + ReceiptMain.Total11 + "',");
            sbSql.Append(" Total10          ='" + ReceiptMain.Total10 + "',");
            sbSql.Append(" Total9           ='" + ReceiptMain.Total9 + "',");
            sbSql.Append(" Total8           ='" + ReceiptMain.Total8 + "',");
            sbSql.Append(" Total7           ='" + ReceiptMain.Total7 + "',");
            sbSql.Append(" Total6           ='" + ReceiptMain.Total6 + "',");
            sbSql.Append(" Total5           ='" + ReceiptMain.Total5 + "',");
            sbSql.Append(" Total4           ='" + ReceiptMain.Total4 + "',");
            sbSql.Append(" Total3           ='" + ReceiptMain.Total3 + "',");
            sbSql.Append(" Total2           ='" + ReceiptMain.Total2 + "',");
            sbSql.Append(" Total1           ='" + ReceiptMain.Total1 + "',");
            sbSql.Append(" Total_1          ='" + ReceiptMain.Total_1 + "',");
            sbSql.Append(" Total_2          ='" + ReceiptMain.Total_2 + "',");
            sbSql.Append(" Total_3          ='" + ReceiptMain.Total_3 + "',");
            sbSql.Append(" ActualTotal      ='" + ReceiptMain.ActualTotal.ToString() + "',");
            sbSql.Append(" ActualTotalBig   ='" + ReceiptMain.ActualTotalBig + "',");
            sbSql.Append(" ActualTotal12    ='" + ReceiptMain.ActualTotal12 + "',");
            sbSql.Append(" ActualTotal11    ='" + ReceiptMain.ActualTotal11 + "',");
            sbSql.Append(" ActualTotal10    ='" + ReceiptMain.ActualTotal10 + "',");
            sbSql.Append(" ActualTotal9     ='" + ReceiptMain.ActualTotal9 + "',");
            sbSql.Append(" ActualTotal8     ='" + ReceiptMain.ActualTotal8 + "',");
            sbSql.Append(" ActualTotal7     ='" + ReceiptMain.ActualTotal7 + "',");
            sbSql.Append(" ActualTotal6     ='" + ReceiptMain.ActualTotal6 + "',");
            sbSql.Append(" ActualTotal5     ='" + ReceiptMain.ActualTotal5 + "',");
            sbSql.Append(" ActualTotal4     ='" + ReceiptMain.ActualTotal4 + "',");
            sbSql.Append(" ActualTotal3     ='" + ReceiptMain.ActualTotal3 + "',");
            sbSql.Append(" ActualTotal2     ='" + ReceiptMain.ActualTotal2 + "',");
            sbSql.Append(" ActualTotal1     ='" + ReceiptMain.ActualTotal1 + "',");
            sbSql.Append(" ActualTotal_1    ='" + ReceiptMain.ActualTotal_1 + "',");
            sbSql.Append(" ActualTotal_2    ='" + ReceiptMain.ActualTotal_2 + "',");
            sbSql.Append(" ActualTotal_3    ='" + ReceiptMain.ActualTotal_3 + "',");

            sbSql.Append(" Prepay             ='" + ReceiptMain.Prepay.ToString() + "',");
            sbSql.Append(" PrepayBig          ='" + ReceiptMain.PrepayBig + "',");
            sbSql.Append(" Prepay12           ='" + ReceiptMain.Prepay12 + "',");
            sbSql.Append(" Prepay11           ='" + ReceiptMain.Prepay11 + "',");
            sbSql.Append(" Prepay10           ='" + ReceiptMain.Prepay10 + "',");
            sbSql.Append(" Prepay9            ='" + ReceiptMain.Prepay9 + "',");
            sbSql.Append(" Prepay8            ='" + ReceiptMain.Prepay8 + "',");
            sbSql.Append(" Prepay7            ='" + ReceiptMain.Prepay7 + "',");
            sbSql.Append(" Prepay6            ='" + ReceiptMain.Prepay6 + "',");
            sbSql.Append(" Prepay5            ='" + ReceiptMain.Prepay5 + "',");
            sbSql.Append(" Prepay4            ='" + ReceiptMain.Prepay4 + "',");
            sbSql.Append(" Prepay3            ='" + ReceiptMain.Prepay3 + "',");
            sbSql.Append(" Prepay2            ='" + ReceiptMain.Prepay2 + "',");
            sbSql.Append(" Prepay1            ='" + ReceiptMain.Prepay1 + "',");
            sbSql.Append(" Prepay_1           ='" + ReceiptMain.Prepay_1 + "',");
            sbSql.Append(" Prepay_2           ='" + ReceiptMain.Prepay_2 + "',");
            sbSql.Append(" Prepay_3           ='" + ReceiptMain.Prepay_3 + "',");

            sbSql.Append(" Unpay           ='" + ReceiptMain.Unpay.ToString() + "',");
            sbSql.Append(" UnpayBig        ='" + ReceiptMain.UnpayBig + "',");
            sbSql.Append(" Unpay12         ='" + ReceiptMain.Unpay12 + "',");
            sbSql.Append(" Unpay11         ='" + ReceiptMain.Unpay11 + "',");
            sbSql.Append(" Unpay10         ='" + ReceiptMain.Unpay10 + "',");
            sbSql.Append(" Unpay9          ='" + ReceiptMain.Unpay9 + "',");
            sbSql.Append(" Unpay8          ='" + ReceiptMain.Unpay8 + "',");
            sbSql.Append(" Unpay7          ='" + ReceiptMain.Unpay7 + "',");
            sbSql.Append(" Unpay6          ='" + ReceiptMain.Unpay6 + "',");
            sbSql.Append(" Unpay5          ='" + ReceiptMain.Unpay5 + "',");
            sbSql.Append(" Unpay4          ='" + ReceiptMain.Unpay4 + "',");
            sbSql.Append(" Unpay3          ='" + ReceiptMain.Unpay3 + "',");
            sbSql.Append(" Unpay2          ='" + ReceiptMain.Unpay2 + "',");
            sbSql.Append(" Unpay1          ='" + ReceiptMain.Unpay1 + "',");
            sbSql.Append(" Unpay_1         ='" + ReceiptMain.Unpay_1 + "',");
            sbSql.Append(" Unpay_2         ='" + ReceiptMain.Unpay_2 + "',");
            sbSql.Append(" Unpay_3         ='" + ReceiptMain.Unpay_3 + "',");

            // The edit counter is raised by the database itself from its stored value, not from a
            // value on the form.
            sbSql.Append(" DataEditCount    = DataEditCount + 1,");
            sbSql.Append(" DataLastEditor   ='" + SqlText(ReceiptMain.DataLastEditor) + "',");
            sbSql.Append(" DataLastEditTime ='" + ReceiptMain.DataLastEditTime + "'");
            // The Id is written without quotes, just as in AddReceiptMain.
            sbSql.Append(" where Id         =" + ReceiptMain.Id + ";");

            return sbSql;
        }

        #endregion

        #region AddReceiptDetail

        /// <summary>
        /// Builds one INSERT per detail row that has a goods number or name. Each insert carries
        /// ReceiptMain.Id, which links it to its receipt, and a running [Index] from 1. When
        /// Setting.IsAutoSaveGoods is on, whatever ReceiptHelper.AddGoods returns is appended after
        /// each row's insert.
        /// </summary>
        private StringBuilder AddReceiptDetail()
        {
            StringBuilder sbSql = new StringBuilder();

            // The counter is a static field, so it must be reset for each receipt.
            ReceiptDetail.Index = 0;
            for (int i = 0; i < this.dgvDetail.RowCount; ++i)
            {
                Goods.GoodsNo = DgvHelper.GetString(this.dgvDetail, i, "GoodsNo");
                Goods.GoodsName = DgvHelper.GetString(this.dgvDetail, i, "GoodsName");
                // Joining the two strings tests both at once: the row is skipped only when both
                // are empty or null.
                if (string.IsNullOrEmpty(Goods.GoodsNo + Goods.GoodsName))
                {
                    continue; //取消货号、品名都为空
                }
                // Only kept rows are counted. If grid rows 0 and 2 hold goods and row 1 is blank,
                // they are stored as Index 1 and 2.
                ReceiptDetail.Index += 1;

                Goods.GoodsSpec = DgvHelper.GetString(this.dgvDetail, i, "GoodsSpec");
                Goods.GoodsVer = DgvHelper.GetString(this.dgvDetail, i, "GoodsVer");
                Goods.GoodsUnit = DgvHelper.GetString(this.dgvDetail, i, "GoodsUnit");
                Goods.GoodsPrice = DgvHelper.GetDecimal(this.dgvDetail, i, "GoodsPrice");
                Goods.Discount = DgvHelper.GetDecimal(this.dgvDetail, i, "Discount");
                Goods.DiscountPrice = DgvHelper.GetDecimal(this.dgvDetail, i, "DiscountPrice");
                Goods.Enterprise = DgvHelper.GetString(this.dgvDetail, i, "Enterprise");
                Goods.DetailRemark = DgvHelper.GetString(this.dgvDetail, i, "DetailRemark");

                ReceiptDetail.Num = DgvHelper.GetDecimal(this.dgvDetail, i, "Num");
                // NumBig is the text form of the quantity from RMBHelper.NumberToCHS. The cell is
                // read a second time for it.
                ReceiptDetail.NumBig = RMBHelper.NumberToCHS(DgvHelper.GetDecimal(this.dgvDetail, i, "Num"));

                ReceiptDetail.SubTotal = DgvHelper.GetDecimal(this.dgvDetail, i, "SubTotal");
                // The position-to-suffix mapping is the same as for the header amounts: 15 fills
                // SubTotal12, and 1 fills SubTotal_3.
                ReceiptDetail.SubTotal12 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 15);
                ReceiptDetail.SubTotal11 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 14);
                ReceiptDetail.SubTotal10 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 13);
                ReceiptDetail.SubTotal9 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 12);
                ReceiptDetail.SubTotal8 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 11);
                ReceiptDetail.SubTotal7 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 10);
                ReceiptDetail.SubTotal6 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 9);
                ReceiptDetail.SubTotal5 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 8);
                ReceiptDetail.SubTotal4 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 7);
                ReceiptDetail.SubTotal3 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 6);
                ReceiptDetail.SubTotal2 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 5);
                ReceiptDetail.SubTotal1 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 4);
                ReceiptDetail.SubTotal_1 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 3);
                ReceiptDetail.SubTotal_2 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 2);
                ReceiptDetail.SubTotal_3 = StringHelper.GetDigitOfNumber(ReceiptDetail.SubTotal, 1);

                ReceiptDetail.ActualSubTotal = DgvHelper.GetDecimal(this.dgvDetail, i, "ActualSubTotal");
                ReceiptDetail.ActualSubTotal12 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 15);
                ReceiptDetail.ActualSubTotal11 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 14);
                ReceiptDetail.ActualSubTotal10 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 13);
                ReceiptDetail.ActualSubTotal9 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 12);
                ReceiptDetail.ActualSubTotal8 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 11);
                ReceiptDetail.ActualSubTotal7 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 10);
                ReceiptDetail.ActualSubTotal6 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 9);
                ReceiptDetail.ActualSubTotal5 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 8);
                ReceiptDetail.ActualSubTotal4 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 7);
                ReceiptDetail.ActualSubTotal3 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 6);
                ReceiptDetail.ActualSubTotal2 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 5);
                ReceiptDetail.ActualSubTotal1 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 4);
                ReceiptDetail.ActualSubTotal_1 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 3);
                ReceiptDetail.ActualSubTotal_2 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 2);
                ReceiptDetail.ActualSubTotal_3 = StringHelper.GetDigitOfNumber(ReceiptDetail.ActualSubTotal, 1);

                sbSql.Append(" insert into tb_ReceiptDetail ( ");
                sbSql.Append(" Id,              ");
                // Index is bracketed so the column name is read as a name and not as a keyword.
                // ShowReceipt orders by the same column.
                sbSql.Append(" [Index],         ");
                sbSql.Append(" GoodsNo,         ");
                sbSql.Append(" GoodsName,       ");
                sbSql.Append(" GoodsSpec,       ");
                sbSql.Append(" GoodsVer,        ");
                sbSql.Append(" GoodsUnit,       ");
                sbSql.Append(" GoodsPrice,      ");
                sbSql.Append(" Discount,        ");
                sbSql.Append(" DiscountPrice,   ");
                sbSql.Append(" Enterprise,      ");
                sbSql.Append(" DetailRemark,    ");
                sbSql.Append(" Num,             ");
                sbSql.Append(" NumBig,          ");
                sbSql.Append(" SubTotal,        ");
                sbSql.Append(" SubTotal12,      ");
                sbSql.Append(" SubTotal11,      ");
                sbSql.Append(" SubTotal10,      ");
                sbSql.Append(" SubTotal9,       ");
                sbSql.Append(" SubTotal8,       ");
                sbSql.Append(" SubTotal7,       ");
                sbSql.Append(" SubTotal6,       ");
                sbSql.Append(" SubTotal5,       ");
                sbSql.Append(" SubTotal4,       ");
                sbSql.Append(" SubTotal3,       ");
                sbSql.Append(" SubTotal2,       ");
                sbSql.Append(" SubTotal1,       ");
                sbSql.Append(" SubTotal_1,      ");
                sbSql.Append(" SubTotal_2,      ");
                sbSql.Append(" SubTotal_3,      ");
                sbSql.Append(" ActualSubTotal,  ");
                sbSql.Append(" ActualSubTotal12,");
                sbSql.Append(" ActualSubTotal11,");
                sbSql.Append(" ActualSubTotal10,");
                sbSql.Append(" ActualSubTotal9, ");
                sbSql.Append(" ActualSubTotal8, ");
                sbSql.Append(" ActualSubTotal7, ");
                sbSql.Append(" ActualSubTotal6, ");
                sbSql.Append(" ActualSubTotal5, ");
                sbSql.Append(" ActualSubTotal4, ");
                sbSql.Append(" ActualSubTotal3, ");
                sbSql.Append(" ActualSubTotal2, ");
                sbSql.Append(" ActualSubTotal1, ");
                sbSql.Append(" ActualSubTotal_1,");
                sbSql.Append(" ActualSubTotal_2,");
                sbSql.Append(" ActualSubTotal_3 ");
                sbSql.Append(" ) values (       ");
                // All detail rows of one receipt share the receipt's Id. ShowReceipt selects them
                // by that Id.
                sbSql.Append(ReceiptMain.Id + ",'");
                sbSql.Append(ReceiptDetail.Index.ToString() + "','");
                sbSql.Append(SqlText(Goods.GoodsNo) + "','");
                sbSql.Append(SqlText(Goods.GoodsName) + "','");
                sbSql.Append(SqlText(Goods.GoodsSpec) + "','");
                sbSql.Append(SqlText(Goods.GoodsVer) + "','");
                sbSql.Append(SqlText(Goods.GoodsUnit) + "','");
                sbSql.Append(Goods.GoodsPrice.ToString() + "','");
                sbSql.Append(Goods.Discount.ToString() + "','");
                sbSql.Append(Goods.DiscountPrice.ToString() + "','");
                sbSql.Append(SqlText(Goods.Enterprise) + "','");
                sbSql.Append(SqlText(Goods.DetailRemark) + "','");
                sbSql.Append(ReceiptDetail.Num.ToString() + "','");
                sbSql.Append(ReceiptDetail.NumBig + "','");
                sbSql.Append(ReceiptDetail.SubTotal.ToString() + "','");
                sbSql.Append(ReceiptDetail.SubTotal12 + "','");
                sbSql.Append(ReceiptDetail.SubTotal11 + "','");
                sbSql.Append(ReceiptDetail.SubTotal10 + "','");
                sbSql.Append(ReceiptDetail.SubTotal9 + "','");
                sbSql.Append(ReceiptDetail.SubTotal8 + "','");
                sbSql.Append(ReceiptDetail.SubTotal7 + "','");
                sbSql.Append(ReceiptDetail.SubTotal6 + "','");
                sbSql.Append(ReceiptDetail.SubTotal5 + "','");
                sbSql.Append(ReceiptDetail.SubTotal4 + "','");
                sbSql.Append(ReceiptDetail.SubTotal3 + "','");
                sbSql.Append(ReceiptDetail.SubTotal2 + "','");
                sbSql.Append(ReceiptDetail.SubTotal1 + "','");
                sbSql.Append(ReceiptDetail.SubTotal_1 + "','");
                sbSql.Append(ReceiptDetail.SubTotal_2 + "','");
                sbSql.Append(ReceiptDetail.SubTotal_3 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal.ToString() + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal12 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal11 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal10 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal9 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal8 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal7 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal6 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal5 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal4 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal3 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal2 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal1 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal_1 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal_2 + "','");
                sbSql.Append(ReceiptDetail.ActualSubTotal_3 + "');");

                if (Setting.IsAutoSaveGoods)
                    sbSql.Append(ReceiptHelper.AddGoods());
            }

            return sbSql;
        }

        #endregion

        /// <summary>
        /// Switches the form into edit mode. The receipt number and status are locked, and btnEdit
        /// is enabled; btnAdd_Click also checks btnEdit.Enabled to tell that edit mode is on. It
        /// clears all inputs, so a caller that wants the receipt shown must call ShowReceipt after
        /// this.
        /// </summary>
        public void BeginEdit()
        {
            FrmMain.Instance.ChangeActiveTab(true);
            this.lblReceiptNo.Enabled = false;
            this.cbbStatus.Enabled = false;
            this.btnEdit.Enabled = true;

            CleanCustomer();
            CleanAllDetail();
        }

        /// <summary>
        /// Leaves edit mode: unlocks the number and status, disables btnEdit and clears all inputs.
        /// </summary>
        public void EndEdit()
        {
            FrmMain.Instance.ChangeActiveTab(false);
            this.cbbStatus.Enabled = true;
            this.lblReceiptNo.Enabled = true;
            this.btnEdit.Enabled = false;

            CleanCustomer();
            CleanAllDetail();
        }

        /// <summary>
        /// Loads the receipt in ReceiptMain.Id into the header and the detail grid. An empty Id or
        /// a missing receipt returns at once and leaves the inputs as they are.
        /// </summary>
        public void ShowReceipt()
        {
            if (string.IsNullOrEmpty(ReceiptMain.Id)) return;

            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" select *              ");
            sbSql.Append(" from   tb_ReceiptMain ");
            // The Id is put into the SQL without quotes.
            sbSql.Append(" where  Id =" + ReceiptMain.Id);
            using (DataTable dt = DBHelper.GetDataTable(sbSql))
            {
                if (dt.Rows.Count == 0) return;

                lblReceiptNo.Text = dt.Rows[0]["ReceiptNo"].ToString();

                // While timerReceiptDate runs, its next tick replaces this date with the current
                // time.
                this.deReceiptDate.DateTime = Convert.ToDateTime(dt.Rows[0]["ReceiptDate"]);

                this.cbbCustomerNo.Text = dt.Rows[0]["CustomerNo"].ToString();
                this.txtCustomerName.Text = dt.Rows[0]["CustomerName"].ToString();
                this.txtCustomerPhone.Text = dt.Rows[0]["CustomerPhone"].ToString();
                this.txtCustomerAddress.Text = dt.Rows[0]["CustomerAddress"].ToString();

                this.cbbCarType.Text = dt.Rows[0]["CarType"].ToString();
                this.txtCarNo.Text = dt.Rows[0]["CarNo"].ToString();

                this.cbbDriverName.Text = dt.Rows[0]["DriverName"].ToString();
                this.txtDriverPhone.Text = dt.Rows[0]["DriverPhone"].ToString();

                this.cbbApprove.Text = dt.Rows[0]["Approve"].ToString();
                this.cbbAccountant.Text = dt.Rows[0]["Accountant"].ToString();
                this.cbbPaytype.Text = dt.Rows[0]["Paytype"].ToString();
                this.cbbMainRemark.Text = dt.Rows[0]["MainRemark"].ToString();
                // Setting these boxes fires their change handlers, and those handlers rewrite
                // txtUnpay. txtUnpay is assigned last, so the stored unpaid amount is what stays.
                this.txtTotal.Text = dt.Rows[0]["Total"].ToString();
                this.txtActualTotal.Text = dt.Rows[0]["ActualTotal"].ToString();
                this.txtPrepay.Text = dt.Rows[0]["Prepay"].ToString();
                this.txtUnpay.Text = dt.Rows[0]["Unpay"].ToString();
                this.cbbStatus.Text = dt.Rows[0]["Status"].ToString();
            }

            sbSql.Clear();
            sbSql.Append(" select * ");
            sbSql.Append(" from   tb_ReceiptDetail ");
            sbSql.Append(" where  Id =" + ReceiptMain.Id);
            sbSql.Append(" order  by [Index] asc  ");
            using (DataTable dt = DBHelper.GetDataTable(sbSql))
            {
                // The lines keep their saved amounts: the handler that works them out from an
                // edited cell stays off while the rows are filled.
                this.dgvDetail.CellValueChanged -= dgvDetail_CellValueChanged;
                // Rows[i] must already exist for each stored line. frmEdit_Load adds
                // Setting.DetailRows rows, so more stored lines than that would index past the
                // end.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvDetail.Rows[i].Cells["GoodsNo"].Value = dt.Rows[i]["GoodsNo"].ToString();
                    dgvDetail.Rows[i].Cells["GoodsName"].Value = dt.Rows[i]["GoodsName"].ToString();
                    dgvDetail.Rows[i].Cells["GoodsSpec"].Value = dt.Rows[i]["GoodsSpec"].ToString();
                    dgvDetail.Rows[i].Cells["GoodsVer"].Value = dt.Rows[i]["GoodsVer"].ToString();
                    dgvDetail.Rows[i].Cells["GoodsUnit"].Value = dt.Rows[i]["GoodsUnit"].ToString();
                    dgvDetail.Rows[i].Cells["GoodsPrice"].Value = dt.Rows[i]["GoodsPrice"].ToString();
                    dgvDetail.Rows[i].Cells["Discount"].Value = dt.Rows[i]["Discount"].ToString();
                    dgvDetail.Rows[i].Cells["DiscountPrice"].Value = dt.Rows[i]["DiscountPrice"].ToString();
                    dgvDetail.Rows[i].Cells["Enterprise"].Value = dt.Rows[i]["Enterprise"].ToString();
                    dgvDetail.Rows[i].Cells["DetailRemark"].Value = dt.Rows[i]["DetailRemark"].ToString();
                    dgvDetail.Rows[i].Cells["Num"].Value = dt.Rows[i]["Num"].ToString();
                    dgvDetail.Rows[i].Cells["SubTotal"].Value = dt.Rows[i]["SubTotal"].ToString();
                    dgvDetail.Rows[i].Cells["ActualSubTotal"].Value = dt.Rows[i]["ActualSubTotal"].ToString();
                }
                this.dgvDetail.CellValueChanged += dgvDetail_CellValueChanged;
            }
        }

        #region 添加单据

        /// <summary>
        /// Saves the form as a new receipt. It checks that adding is allowed, gives the receipt a
        /// new Id, recalculates totals and collects the inputs. It makes sure the receipt number is
        /// still free, then sends the main, detail and customer statements as one batch. The result
        /// goes into ALLHelper.IsSaveSuccess, which the preview, print and template paths read
        /// after calling this method.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // When adding is not allowed, this returns before IsSaveSuccess is touched, so callers
            // see whatever value it held before.
            if (!ReceiptHelper.IsCanAddReceipt()) return;

            ReceiptMain.Id = GuidHelper.NewGuid(true);
            // Totals are recomputed from the grid first, so GetMainContent reads current amounts
            // even if a box was typed over.
            this.CalcTotalMoney();

            // A rejected total sets the flag to false, so the preview and print callers stop.
            if (!this.GetMainContent())
            {
                ALLHelper.IsSaveSuccess = false;
                return;
            }

            // If the shown number is already taken, a new one is fetched and shown before the
            // batch is built, so the insert uses the new number.
            if (ReceiptNoHelper.ExistsReceiptNo(ReceiptMain.ReceiptNo))
            {
                lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();
                ReceiptMain.ReceiptNo = lblReceiptNo.Text;
            }

            fSQL.Clear();
            fSQL.Append(this.AddReceiptMain());
            fSQL.Append(this.AddReceiptDetail());
            fSQL.Append(ReceiptHelper.AddCustomer());
            // The batch always holds at least the main insert, so this runs whenever the method
            // gets this far.
            if (fSQL.Length > 0)
                ALLHelper.IsSaveSuccess = DBHelper.Insert(fSQL);
            // The confirmation shows only for a click on the plain btnAdd. The preview and print
            // buttons and the template menu pass other senders, and their callers go on to print.
            if (sender is SimpleButton && ((SimpleButton)sender).Name == "btnAdd" && ALLHelper.IsSaveSuccess)
                MT.Ok("保存成功，可在【开单记录】界面继续打印");
            // A successful save while btnEdit is enabled ends edit mode.
            if (this.btnEdit.Enabled && ALLHelper.IsSaveSuccess)
            {
                EndEdit();
            }

            // After a save, the next number is shown, the receipt list and customer lookup are
            // rebound, and the inputs are cleared for the next receipt.
            if (ALLHelper.IsSaveSuccess)
            {
                lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();
                //刷新Winform搜索列表
                FrmList.Instance.BindReceiptMain();
                this.InitCustomerData();
                CleanCustomer();
                CleanAllDetail();
            }
        }

        /// <summary>
        /// Saves, then previews. IsPreview is set to true just before ReportHelper.PrintReport
        /// runs.
        /// </summary>
        private void btnAdd_Preview_Click(object sender, EventArgs e)
        {
            this.btnAdd_Click(sender, e);

            if (!ALLHelper.IsSaveSuccess) return;
            // The success flag is consumed here, so it cannot trigger a second print later.
            ALLHelper.IsSaveSuccess = false;

            ALLHelper.IsPreview = true;
            ReportHelper.PrintReport();
        }

        /// <summary>
        /// Runs when the template menu opens from this button. It records add mode with preview for
        /// pmTemplate_ItemClick, which runs after a template is picked.
        /// </summary>
        private void btnAdd_Preview_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            ALLHelper.IsEdit = false;
            ALLHelper.IsPreview = true;
        }

        /// <summary>
        /// Same as the preview path, but with IsPreview set to false before printing.
        /// </summary>
        private void btnAdd_Print_Click(object sender, EventArgs e)
        {
            this.btnAdd_Click(sender, e);

            if (!ALLHelper.IsSaveSuccess) return;
            ALLHelper.IsSaveSuccess = false;

            ALLHelper.IsPreview = false;
            ReportHelper.PrintReport();
        }

        /// <summary>
        /// Records add mode with direct printing, for a template picked from this button's menu.
        /// </summary>
        private void btnAdd_Print_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            ALLHelper.IsEdit = false;
            ALLHelper.IsPreview = false;
        }

        #endregion

        #region 修改单据

        /// <summary>
        /// Saves the form over an existing receipt. btnEdit.Tag must hold that receipt's Id, and a
        /// null Tag throws at ToString. The batch removes the old detail lines, updates the main
        /// row, inserts the grid's lines again under the same Id, and appends the customer
        /// statement.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // As on the add path, CalcTotalMoney runs first, so GetMainContent reads totals that
            // match the grid.
            this.CalcTotalMoney();
            if (!this.GetMainContent()) return;

            // The Id is set after GetMainContent, and it is used by EditReceiptMain,
            // AddReceiptDetail and any statement built from ReceiptMain.Id.
            ReceiptMain.Id = this.btnEdit.Tag.ToString();

            fSQL.Clear();
            // The removal comes first in the batch so the lines inserted below are the only ones
            // left for this Id.
            fSQL.Append(ReceiptHelper.DeleteReceiptDetailForEdit());

            fSQL.Append(this.EditReceiptMain());
            fSQL.Append(this.AddReceiptDetail());
            fSQL.Append(ReceiptHelper.AddCustomer());
            if (fSQL.Length > 0)
            {
                // The flag is left set on success, so pmTemplate_ItemClick can go on to print
                // after an edit.
                ALLHelper.IsSaveSuccess = DBHelper.Insert(fSQL);
                if (ALLHelper.IsSaveSuccess)
                {
                    MT.Ok("修改成功！");
                    FrmList.Instance.BindReceiptMain();
                    this.lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();
                    EndEdit();
                    //开单记录中更新客户信息
                    this.InitCustomerData();
                    EndEdit();
                }
            }
        }

        /// <summary>
        /// Records edit mode with preview, so a template picked from btnEdit's menu saves through
        /// btnEdit_Click.
        /// </summary>
        private void btnEdit_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            ALLHelper.IsEdit = true;
            ALLHelper.IsPreview = true;
        }

        #endregion

        #region 按钮清空

        /// <summary>
        /// Clears the detail grid, the four money boxes and the customer fields. The car, driver,
        /// staff and remark fields are kept.
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            this.CleanAllDetail();
            this.CleanCustomer();

            MT.Ok("已清空！");
        }

        #endregion
        #endregion

        #region XtraGrid
        #region dgvDetail


        #region 下列弹出菜单项

        /// <summary>
        /// When Setting.IsShowGoodsList is on, a click in the GoodsNo column positions and shows
        /// the goods popup over the detail grid and fills it with goods matching the cell text. A
        /// click in any other column hides it.
        /// </summary>
        private void dgvDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Setting.IsShowGoodsList)
            {
                if (dgvDetail.CurrentCell == null) return;

                //刷新商品资料
                string colName = dgvDetail.CurrentCell.OwningColumn.Name;

                // The column comes from CurrentCell, which is null-checked just above, so
                // InitPopupGoods can read its value.
                if (colName == "GoodsNo")
                {
                    DgvHelper.SetPopupDgvPosition(this.dgvDetail, this.dgvGoods, e);

                    dgvGoods.Visible = true;
                    this.InitPopupGoods();
                }
                else
                {
                    dgvGoods.Visible = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Keeps a detail row consistent when one of its amount cells changes, then refreshes the
        /// totals. Quantity, price or discount edits recompute the discount price, subtotal and
        /// actual subtotal. Editing the subtotal works the quantity back from the price. Editing
        /// the actual subtotal works it back from the discount price.
        /// </summary>
        void dgvDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The handler removes itself while it writes cells, so its own writes do not start it
            // again. The finally block adds it back on every exit, including the early return.
            this.dgvDetail.CellValueChanged -= dgvDetail_CellValueChanged;
            try
            {
                // A header row gives -1; it has no cells to recalculate.
                if (e.RowIndex < 0) return;

                string colName = this.dgvDetail.Columns[e.ColumnIndex].Name;
                // Discount is on a ten-point scale, so 8 means 80 percent. Example: price 25,
                // discount 8 and quantity 2 give a discount price of 20 and a subtotal of 50.
                if (colName == "Num" || colName == "GoodsPrice" || colName == "Discount"|| colName == "DiscountPrice")
                {
                    ReceiptDetail.Num = DgvHelper.GetDecimal(this.dgvDetail, e.RowIndex, "Num");
                    Goods.GoodsPrice = DgvHelper.GetDecimal(this.dgvDetail, e.RowIndex, "GoodsPrice");
                    Goods.Discount = DgvHelper.GetDecimal(this.dgvDetail, e.RowIndex, "Discount");
                    Goods.DiscountPrice = Goods.GoodsPrice * Goods.Discount / 10;
                    // A zero result is not written, so the cell keeps its previous content.
                    if (Goods.DiscountPrice != 0)
                        dgvDetail.Rows[e.RowIndex].Cells["DiscountPrice"].Value = Goods.DiscountPrice;

                    // The subtotal is rounded to Setting.Decimals places, with halves going away
                    // from zero: 2.345 becomes 2.35 at two places.
                    ReceiptDetail.SubTotal = Math.Round(Goods.GoodsPrice * ReceiptDetail.Num, Setting.Decimals, MidpointRounding.AwayFromZero);
                    if (ReceiptDetail.SubTotal != 0)
                        dgvDetail.Rows[e.RowIndex].Cells["SubTotal"].Value = ReceiptDetail.SubTotal;

                    // ActualSubTotal applies the ten-point discount to the rounded SubTotal, not
                    // to the discount price. Example: SubTotal 50.00 with discount 8 gives 40.00.
                    // A discount of 0 therefore makes the actual subtotal 0; it is written
                    // whenever the subtotal is.
                    ReceiptDetail.ActualSubTotal = Math.Round(ReceiptDetail.SubTotal * Goods.Discount / 10, Setting.Decimals, MidpointRounding.AwayFromZero);
                    if (ReceiptDetail.SubTotal != 0)
                        dgvDetail.Rows[e.RowIndex].Cells["ActualSubTotal"].Value = ReceiptDetail.ActualSubTotal;
                }
                // Editing the subtotal treats the price as fixed and works out the quantity from
                // it.
                if (colName == "SubTotal")
                {
                    // This branch and the next read and write the row of the changed cell.
                    ReceiptDetail.SubTotal = Convert.ToDecimal("0" + this.dgvDetail.Rows[e.RowIndex].Cells["SubTotal"].Value?.ToString());
                    Goods.GoodsPrice = Convert.ToDecimal("0" + this.dgvDetail.Rows[e.RowIndex].Cells["GoodsPrice"].Value?.ToString());
                    // With a zero price there is no division. The Num cell keeps its value, and
                    // ReceiptDetail.Num keeps whatever it last held, which is then used for the
                    // actual subtotal below.
                    if (Goods.GoodsPrice != 0)
                    {
                        // Example: subtotal 100 at price 30 gives 3.333…, stored as 3.33 with two
                        // decimals.
                        ReceiptDetail.Num = Math.Round(ReceiptDetail.SubTotal / Goods.GoodsPrice, Setting.Decimals, MidpointRounding.AwayFromZero);
                        dgvDetail.Rows[e.RowIndex].Cells["Num"].Value = ReceiptDetail.Num;
                    }
                    Goods.DiscountPrice = Convert.ToDecimal("0" + this.dgvDetail.Rows[e.RowIndex].Cells["DiscountPrice"].Value?.ToString());
                    // This product is not rounded, unlike the amounts in the first branch.
                    ReceiptDetail.ActualSubTotal = Goods.DiscountPrice * ReceiptDetail.Num;
                    dgvDetail.Rows[e.RowIndex].Cells["ActualSubTotal"].Value = ReceiptDetail.ActualSubTotal;
                }
                // Editing the actual subtotal treats the discount price as fixed and works out the
                // quantity. A zero discount price leaves the quantity as it was.
                if (colName == "ActualSubTotal")
                {
                    ReceiptDetail.ActualSubTotal = Convert.ToDecimal("0" + this.dgvDetail.Rows[e.RowIndex].Cells["ActualSubTotal"].Value?.ToString());
                    Goods.DiscountPrice = Convert.ToDecimal("0" + this.dgvDetail.Rows[e.RowIndex].Cells["DiscountPrice"].Value?.ToString());
                    if (Goods.DiscountPrice != 0)
                    {
                        ReceiptDetail.Num = Math.Round(ReceiptDetail.ActualSubTotal / Goods.DiscountPrice, Setting.Decimals, MidpointRounding.AwayFromZero);
                        dgvDetail.Rows[e.RowIndex].Cells["Num"].Value = ReceiptDetail.Num;
                    }
                    Goods.GoodsPrice = Convert.ToDecimal("0" + this.dgvDetail.Rows[e.RowIndex].Cells["GoodsPrice"].Value?.ToString());
                    ReceiptDetail.SubTotal = Goods.GoodsPrice * ReceiptDetail.Num;
                    dgvDetail.Rows[e.RowIndex].Cells["SubTotal"].Value = ReceiptDetail.SubTotal;
                }
                // Totals are refreshed after every amount change, including edits to columns that
                // match none of the branches above.
                CalcTotalMoney();
            }
            catch (Exception ex)
            {
                // A cell text that does not parse as a number ends up here. The row keeps any
                // cells already written and the totals are not refreshed.
                MT.Error(ex.Message);
            }
            finally
            {
                this.dgvDetail.CellValueChanged += dgvDetail_CellValueChanged;
            }
        }

        /// <summary>
        /// A right-click on the header row shows the column menu pmHead through
        /// DgvHelper.ShowHeaderMenu. A right-click on a data row shows the clear menu pmDetail at
        /// the mouse. Other buttons do nothing.
        /// </summary>
        void dgvDetail_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            //右键弹出菜单
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex == -1)
                {
                    DgvHelper.ShowHeaderMenu(sender, this.pmHead, MousePosition);
                }

                if (e.RowIndex != -1)
                {
                    this.pmDetail.ShowPopup(MousePosition);
                }
            }
        }

        /// <summary>
        /// Column order and width changes go to DgvHelper.SaveStyle each time they happen.
        /// </summary>
        void dgvDetail_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }

        void dgvDetail_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }

        void dgvDetail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid hands the same text box to every editor, so the goods search is taken off
            // it first and attached again only on GoodsNo, where it searches as the user types.
            if (e.Control is TextBox)
            {
                e.Control.TextChanged -= txtGoodsNo_TextChanged;
                string colName = this.dgvDetail.CurrentCell.OwningColumn.Name;

                if (colName == "GoodsNo")
                {
                    e.Control.TextChanged += txtGoodsNo_TextChanged;
                }
            }
        }

        /// <summary>
        /// Searches the goods list again on every keystroke in the GoodsNo editor, using the text
        /// typed so far rather than the committed cell value.
        /// </summary>
        void txtGoodsNo_TextChanged(object sender, EventArgs e)
        {
            this.InitPopupGoods((sender as TextBox).Text);
        }

        /// <summary>
        /// Enter copies the goods row selected in the popup into the current detail row. Tab shows
        /// the popup when the current column is GoodsNo and hides it otherwise.
        /// </summary>
        void dgvDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.GetGoodsCurrRowValue();
            }
            if (e.KeyCode == Keys.Tab)
            {
                if (dgvDetail.Columns[dgvDetail.CurrentCell.ColumnIndex].Name == "GoodsNo")
                {
                    dgvGoods.Visible = true;
                }
                else
                {
                    dgvGoods.Visible = false;
                }
            }
        }

        void dgvDetail_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }

        #endregion

        #region dgvGoods
        /// <summary>
        /// A click anywhere in the goods popup takes that row into the current detail row and
        /// closes the popup.
        /// </summary>
        private void dgvGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.GetGoodsCurrRowValue();
        }

        /// <summary>
        /// Only the header of the goods grid has a right-click menu; the same column menu pmHead is
        /// used as for the detail grid.
        /// </summary>
        void dgvGoods_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex == -1)
                {
                    DgvHelper.ShowHeaderMenu(sender, this.pmHead, MousePosition);
                }
            }
        }

        void dgvGoods_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }

        void dgvGoods_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }

        private void dgvGoods_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Copies the selected goods row into the current detail row, sets the quantity to 1, and
        /// hides the popup. With quantity 1, the subtotal is the plain price and the actual
        /// subtotal is the discount price. Each write goes through dgvDetail_CellValueChanged, so
        /// later cells can be recalculated from those written before them.
        /// </summary>
        private void GetGoodsCurrRowValue()
        {
            // Without a current detail row there is nowhere to copy to, and the popup stays open.
            if (dgvDetail.CurrentRow == null) return;

            dgvDetail.CurrentRow.Cells["GoodsNo"].Value = DgvHelper.GetString(dgvGoods, "GoodsNo");
            dgvDetail.CurrentRow.Cells["GoodsName"].Value = DgvHelper.GetString(dgvGoods, "GoodsName");
            dgvDetail.CurrentRow.Cells["GoodsSpec"].Value = DgvHelper.GetString(dgvGoods, "GoodsSpec");
            dgvDetail.CurrentRow.Cells["GoodsVer"].Value = DgvHelper.GetString(dgvGoods, "GoodsVer");
            dgvDetail.CurrentRow.Cells["GoodsUnit"].Value = DgvHelper.GetString(dgvGoods, "GoodsUnit");
            // The quantity is written before the price and the amounts, so the recalculations
            // triggered by the later writes multiply by 1.
            dgvDetail.CurrentRow.Cells["Num"].Value = "1";
            dgvDetail.CurrentRow.Cells["GoodsPrice"].Value = DgvHelper.GetString(dgvGoods, "GoodsPrice");
            dgvDetail.CurrentRow.Cells["SubTotal"].Value = DgvHelper.GetString(dgvGoods, "GoodsPrice");
            dgvDetail.CurrentRow.Cells["Discount"].Value = DgvHelper.GetString(dgvGoods, "Discount");
            dgvDetail.CurrentRow.Cells["DiscountPrice"].Value = DgvHelper.GetString(dgvGoods, "DiscountPrice");
            dgvDetail.CurrentRow.Cells["ActualSubTotal"].Value = DgvHelper.GetString(dgvGoods, "DiscountPrice");
            dgvDetail.CurrentRow.Cells["Enterprise"].Value = DgvHelper.GetString(dgvGoods, "Enterprise");
            dgvDetail.CurrentRow.Cells["DetailRemark"].Value = DgvHelper.GetString(dgvGoods, "DetailRemark");

            dgvGoods.Hide();
        }

        private void dgvGoods_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }

        #endregion

        #endregion

        #region 弹出菜单项

        /// <summary>
        /// Tells the two clear items apart by caption, so these strings must match the Caption
        /// values given to barBtnCleanSelected and barBtnCleanAll. The totals are not recalculated
        /// here.
        /// </summary>
        private void popupMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string caption = e.Item.Caption;
            if (caption == "清空选中明细") DgvHelper.CleanCurrRow(this.dgvDetail);
            if (caption == "清空全部明细") DgvHelper.CleanAllRow(this.dgvDetail);
        }

        #endregion
        #endregion

        #region 车辆司机

        /// <summary>
        /// Copies the CarNo column of the car row picked in the lookup into txtCarNo.
        /// </summary>
        private void cbbCarType_EditValueChanged(object sender, EventArgs e)
        {
            this.txtCarNo.Text = GLueHelper.GetCellValue(sender, "CarNo");
        }

        /// <summary>
        /// Copies the DriverPhone column of the picked driver row into txtDriverPhone.
        /// </summary>
        private void cbbDriverName_EditValueChanged(object sender, EventArgs e)
        {
            this.txtDriverPhone.Text = GLueHelper.GetCellValue(sender, "DriverPhone");
        }

        #endregion

        #region 记录单据状态下标号

        /// <summary>
        /// Stores the chosen status position under Main/StatusIndex in the settings file each time
        /// it changes.
        /// </summary>
        private void cbbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            IniHelper.WriteInt("Main", "StatusIndex", cbbStatus.SelectedIndex);
        }

        #endregion

        #region 更改单据编号

        /// <summary>
        /// Opens the receipt number dialog as a child of the main window, but only for users whose
        /// Power is exactly "管理员". Everyone else gets an error message and nothing opens.
        /// </summary>
        private void itemReceiptNo_DoubleClick(object sender, EventArgs e)
        {
            if (CurrentUser.Power != "管理员")
            {
                MT.Error("只有管理员权限才能使用该功能");
                return;
            }

            FrmReceiptNo frm = new FrmReceiptNo();
            frm.MdiParent = FrmMain.Instance;
            frm.Show();
        }

        #endregion

        #region 更改单据日期

        /// <summary>
        /// Switches between clock mode, where the timer runs and the date is read-only, and manual
        /// mode, where the date can be typed. It updates the tooltip to match and stores the new
        /// mode under Main/CanEditDate for the next start.
        /// </summary>
        private void itemReceiptDate_DoubleClick(object sender, EventArgs e)
        {
            this.timerReceiptDate.Enabled = !this.timerReceiptDate.Enabled;
            deReceiptDate.ReadOnly = timerReceiptDate.Enabled;
            if (timerReceiptDate.Enabled)
                itemReceiptDate.OptionsToolTip.ToolTip = "双击可更改日期";
            else
                itemReceiptDate.OptionsToolTip.ToolTip = "双击自动更新日期";
            IniHelper.WriteBoolean("Main", "CanEditDate", timerReceiptDate.Enabled);
        }

        /// <summary>
        /// Fires every 1000 ms while enabled, keeping the receipt date on the current time.
        /// </summary>
        private void timerReceiptDate_Tick(object sender, EventArgs e)
        {
            this.deReceiptDate.DateTime = DateTime.Now;
        }

        #endregion

        /// <summary>
        /// Copies the picked customer's name, phone and address into their boxes. Typing a number
        /// that matches no lookup row fills them from the lookup's empty result.
        /// </summary>
        void cbbCustomerNo_EditValueChanged(object sender, EventArgs e)
        {
            this.txtCustomerName.Text = GLueHelper.GetCellValue(sender, "CustomerName");

            this.txtCustomerPhone.Text = GLueHelper.GetCellValue(sender, "CustomerPhone");

            this.txtCustomerAddress.Text = GLueHelper.GetCellValue(sender, "CustomerAddress");
        }

        #region
        /// <summary>
        /// Recomputes the unpaid amount as actual total minus deposit when the deposit changes. A
        /// deposit of 0 or a blank box shows 0. Text that does not parse is ignored, and txtUnpay
        /// keeps its last value.
        /// </summary>
        void txtPrepay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ReceiptMain.Prepay = Convert.ToDecimal("0" + this.txtPrepay.Text);
                if (ReceiptMain.Prepay == 0)
                {
                    this.txtUnpay.Text = "0";
                    return;
                }


                // The actual total is read from its box, not from the grid, so this handler does
                // not refresh the totals.
                ReceiptMain.ActualTotal = Convert.ToDecimal("0" + this.txtActualTotal.Text);
                ReceiptMain.Unpay = ReceiptMain.ActualTotal - ReceiptMain.Prepay;
                this.txtUnpay.Text = ReceiptMain.Unpay.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each key press in the deposit box goes through CtrlHelper.TextEdit_KeyPress, which may
        /// handle it before it reaches the box.
        /// </summary>
        private void txtPrepay_KeyPress(object sender, KeyPressEventArgs e)
        {
            CtrlHelper.TextEdit_KeyPress(sender, e);
        }

        private void txtPrepay_Click(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }

        /// <summary>
        /// Sets the unpaid amount to total minus deposit, using the plain total rather than the
        /// actual total. When txtActualTotal changes afterwards, its handler replaces this value.
        /// </summary>
        private void txtTotal_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank deposit copies the total as it is. These texts have no "0" prefix, so
                // non-numeric text throws, the catch swallows it, and txtUnpay stays unchanged.
                if (this.txtPrepay.Text.Trim().Length > 0)
                    this.txtUnpay.Text = (Convert.ToDecimal(this.txtTotal.Text) - Convert.ToDecimal(this.txtPrepay.Text)).ToString();
                else
                    this.txtUnpay.Text = this.txtTotal.Text;
            }
            catch
            { }
        }

        private void txtTotal_Click(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }

        /// <summary>
        /// Sets the unpaid amount to actual total minus deposit whenever the actual total changes.
        /// Example: actual total 40 with deposit 10 gives 30.
        /// </summary>
        private void txtActualTotal_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank deposit copies the actual total text. When CalcTotalMoney is the caller,
                // it overwrites this afterwards with 0 for a zero deposit.
                if (this.txtPrepay.Text.Trim().Length > 0)
                    this.txtUnpay.Text = (Convert.ToDecimal("0" + this.txtActualTotal.Text) - Convert.ToDecimal("0" + this.txtPrepay.Text)).ToString();
                else
                    this.txtUnpay.Text = this.txtActualTotal.Text;
            }
            catch
            { }
        }

        /// <summary>
        /// Selects the whole text on click so a new amount replaces the old one at the first
        /// keystroke.
        /// </summary>
        private void txtActualTotal_Click(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }

        private void txtUnpay_Click(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }

        #endregion
    }
}
