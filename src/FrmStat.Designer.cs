namespace Avatar
{
    partial class FrmStat
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStat));
            this.gvStat_ReceiptDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcStat_Receipt = new DevExpress.XtraGrid.GridControl();
            this.gvStat_ReceiptMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cbbCustomerNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cbbPaytype = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.gcStat_Sale = new DevExpress.XtraGrid.GridControl();
            this.gvStat_Sale = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcStat_Detail = new DevExpress.XtraGrid.GridControl();
            this.gvStat_Detail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.deEndDate = new DevExpress.XtraEditors.DateEdit();
            this.txtCustomerPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.cbbAccountant = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbApprove = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnExportSale = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportReceiptDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportReceiptMain = new DevExpress.XtraEditors.SimpleButton();
            this.btnStat = new DevExpress.XtraEditors.SimpleButton();
            this.cbbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkCustomerName = new System.Windows.Forms.CheckBox();
            this.chkCustomerPhone = new System.Windows.Forms.CheckBox();
            this.chkCustomerNo = new System.Windows.Forms.CheckBox();
            this.chkAccountant = new System.Windows.Forms.CheckBox();
            this.chkStatus = new System.Windows.Forms.CheckBox();
            this.chkApprove = new System.Windows.Forms.CheckBox();
            this.chkPaytype = new System.Windows.Forms.CheckBox();
            this.chkEndDate = new System.Windows.Forms.CheckBox();
            this.chkBeginDate = new System.Windows.Forms.CheckBox();
            this.deBeginDate = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.grpSale = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpReceipt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpDetail = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnExpand = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRestoreLayout = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_ReceiptDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Receipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_ReceiptMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCustomerNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPaytype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Sale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_Sale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbAccountant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbApprove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // gvStat_ReceiptDetail
            // 
            this.gvStat_ReceiptDetail.DetailHeight = 292;
            this.gvStat_ReceiptDetail.GridControl = this.gcStat_Receipt;
            this.gvStat_ReceiptDetail.Name = "gvStat_ReceiptDetail";
            this.gvStat_ReceiptDetail.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvStat_ReceiptDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gcStat_Receipt
            // 
            this.gcStat_Receipt.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode1.LevelTemplate = this.gvStat_ReceiptDetail;
            gridLevelNode1.RelationName = "单据明细";
            this.gcStat_Receipt.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcStat_Receipt.Location = new System.Drawing.Point(24, 201);
            this.gcStat_Receipt.MainView = this.gvStat_ReceiptMain;
            this.gcStat_Receipt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcStat_Receipt.Name = "gcStat_Receipt";
            this.gcStat_Receipt.Size = new System.Drawing.Size(1133, 177);
            this.gcStat_Receipt.TabIndex = 40;
            this.gcStat_Receipt.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStat_ReceiptMain,
            this.gvStat_ReceiptDetail});
            this.gcStat_Receipt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcStat_Receipt_MouseUp);
            // 
            // gvStat_ReceiptMain
            // 
            this.gvStat_ReceiptMain.DetailHeight = 292;
            this.gvStat_ReceiptMain.GridControl = this.gcStat_Receipt;
            this.gvStat_ReceiptMain.Name = "gvStat_ReceiptMain";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cbbCustomerNo);
            this.layoutControl1.Controls.Add(this.cbbPaytype);
            this.layoutControl1.Controls.Add(this.gcStat_Receipt);
            this.layoutControl1.Controls.Add(this.gcStat_Sale);
            this.layoutControl1.Controls.Add(this.gcStat_Detail);
            this.layoutControl1.Controls.Add(this.deEndDate);
            this.layoutControl1.Controls.Add(this.txtCustomerPhone);
            this.layoutControl1.Controls.Add(this.txtCustomerName);
            this.layoutControl1.Controls.Add(this.cbbAccountant);
            this.layoutControl1.Controls.Add(this.cbbApprove);
            this.layoutControl1.Controls.Add(this.btnExportSale);
            this.layoutControl1.Controls.Add(this.btnExportReceiptDetail);
            this.layoutControl1.Controls.Add(this.btnExportReceiptMain);
            this.layoutControl1.Controls.Add(this.btnStat);
            this.layoutControl1.Controls.Add(this.cbbStatus);
            this.layoutControl1.Controls.Add(this.chkCustomerName);
            this.layoutControl1.Controls.Add(this.chkCustomerPhone);
            this.layoutControl1.Controls.Add(this.chkCustomerNo);
            this.layoutControl1.Controls.Add(this.chkAccountant);
            this.layoutControl1.Controls.Add(this.chkStatus);
            this.layoutControl1.Controls.Add(this.chkApprove);
            this.layoutControl1.Controls.Add(this.chkPaytype);
            this.layoutControl1.Controls.Add(this.chkEndDate);
            this.layoutControl1.Controls.Add(this.chkBeginDate);
            this.layoutControl1.Controls.Add(this.deBeginDate);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(469, 420, 813, 501);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1182, 403);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cbbCustomerNo
            // 
            this.cbbCustomerNo.Location = new System.Drawing.Point(444, 24);
            this.cbbCustomerNo.Name = "cbbCustomerNo";
            this.cbbCustomerNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbCustomerNo.Properties.NullText = "";
            this.cbbCustomerNo.Properties.PopupView = this.gridLookUpEdit1View;
            this.cbbCustomerNo.Size = new System.Drawing.Size(196, 24);
            this.cbbCustomerNo.StyleController = this.layoutControl1;
            this.cbbCustomerNo.TabIndex = 61;
            this.cbbCustomerNo.EditValueChanged += new System.EventHandler(this.cbbCustomerNo_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // cbbPaytype
            // 
            this.cbbPaytype.Location = new System.Drawing.Point(124, 84);
            this.cbbPaytype.Name = "cbbPaytype";
            this.cbbPaytype.Properties.Appearance.Font = new System.Drawing.Font("SimSun", 10F);
            this.cbbPaytype.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbPaytype.Properties.Appearance.Options.UseFont = true;
            this.cbbPaytype.Properties.Appearance.Options.UseForeColor = true;
            this.cbbPaytype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPaytype.Size = new System.Drawing.Size(196, 24);
            this.cbbPaytype.StyleController = this.layoutControl1;
            this.cbbPaytype.TabIndex = 60;
            // 
            // gcStat_Sale
            // 
            this.gcStat_Sale.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcStat_Sale.Location = new System.Drawing.Point(24, 201);
            this.gcStat_Sale.MainView = this.gvStat_Sale;
            this.gcStat_Sale.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcStat_Sale.Name = "gcStat_Sale";
            this.gcStat_Sale.Size = new System.Drawing.Size(1133, 177);
            this.gcStat_Sale.TabIndex = 38;
            this.gcStat_Sale.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStat_Sale});
            this.gcStat_Sale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcStat_Sale_MouseUp);
            // 
            // gvStat_Sale
            // 
            this.gvStat_Sale.DetailHeight = 292;
            this.gvStat_Sale.GridControl = this.gcStat_Sale;
            this.gvStat_Sale.Name = "gvStat_Sale";
            // 
            // gcStat_Detail
            // 
            this.gcStat_Detail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcStat_Detail.Location = new System.Drawing.Point(24, 201);
            this.gcStat_Detail.MainView = this.gvStat_Detail;
            this.gcStat_Detail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcStat_Detail.Name = "gcStat_Detail";
            this.gcStat_Detail.Size = new System.Drawing.Size(1133, 177);
            this.gcStat_Detail.TabIndex = 36;
            this.gcStat_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStat_Detail});
            this.gcStat_Detail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcStat_Detail_MouseUp);
            // 
            // gvStat_Detail
            // 
            this.gvStat_Detail.DetailHeight = 292;
            this.gvStat_Detail.GridControl = this.gcStat_Detail;
            this.gvStat_Detail.Name = "gvStat_Detail";
            // 
            // deEndDate
            // 
            this.deEndDate.EditValue = null;
            this.deEndDate.Location = new System.Drawing.Point(124, 54);
            this.deEndDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.deEndDate.Name = "deEndDate";
            this.deEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndDate.Size = new System.Drawing.Size(196, 24);
            this.deEndDate.StyleController = this.layoutControl1;
            this.deEndDate.TabIndex = 34;
            // 
            // txtCustomerPhone
            // 
            this.txtCustomerPhone.Location = new System.Drawing.Point(444, 82);
            this.txtCustomerPhone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCustomerPhone.Name = "txtCustomerPhone";
            this.txtCustomerPhone.Size = new System.Drawing.Size(196, 24);
            this.txtCustomerPhone.StyleController = this.layoutControl1;
            this.txtCustomerPhone.TabIndex = 32;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(444, 52);
            this.txtCustomerName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(196, 24);
            this.txtCustomerName.StyleController = this.layoutControl1;
            this.txtCustomerName.TabIndex = 31;
            // 
            // cbbAccountant
            // 
            this.cbbAccountant.Location = new System.Drawing.Point(764, 54);
            this.cbbAccountant.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbbAccountant.Name = "cbbAccountant";
            this.cbbAccountant.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbAccountant.Size = new System.Drawing.Size(196, 24);
            this.cbbAccountant.StyleController = this.layoutControl1;
            this.cbbAccountant.TabIndex = 29;
            // 
            // cbbApprove
            // 
            this.cbbApprove.Location = new System.Drawing.Point(764, 24);
            this.cbbApprove.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbbApprove.Name = "cbbApprove";
            this.cbbApprove.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbApprove.Size = new System.Drawing.Size(196, 24);
            this.cbbApprove.StyleController = this.layoutControl1;
            this.cbbApprove.TabIndex = 28;
            // 
            // btnExportSale
            // 
            this.btnExportSale.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportSale.ImageOptions.Image")));
            this.btnExportSale.Location = new System.Drawing.Point(984, 117);
            this.btnExportSale.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExportSale.MaximumSize = new System.Drawing.Size(120, 27);
            this.btnExportSale.MinimumSize = new System.Drawing.Size(120, 27);
            this.btnExportSale.Name = "btnExportSale";
            this.btnExportSale.Size = new System.Drawing.Size(120, 27);
            this.btnExportSale.StyleController = this.layoutControl1;
            this.btnExportSale.TabIndex = 27;
            this.btnExportSale.Text = "导出汇总";
            this.btnExportSale.Click += new System.EventHandler(this.btnExportSale_Click);
            // 
            // btnExportReceiptDetail
            // 
            this.btnExportReceiptDetail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportReceiptDetail.ImageOptions.Image")));
            this.btnExportReceiptDetail.Location = new System.Drawing.Point(984, 86);
            this.btnExportReceiptDetail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExportReceiptDetail.MaximumSize = new System.Drawing.Size(120, 27);
            this.btnExportReceiptDetail.MinimumSize = new System.Drawing.Size(120, 27);
            this.btnExportReceiptDetail.Name = "btnExportReceiptDetail";
            this.btnExportReceiptDetail.Size = new System.Drawing.Size(120, 27);
            this.btnExportReceiptDetail.StyleController = this.layoutControl1;
            this.btnExportReceiptDetail.TabIndex = 26;
            this.btnExportReceiptDetail.Text = "导出明细";
            this.btnExportReceiptDetail.Click += new System.EventHandler(this.btnExportReceiptDetail_Click);
            // 
            // btnExportReceiptMain
            // 
            this.btnExportReceiptMain.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportReceiptMain.ImageOptions.Image")));
            this.btnExportReceiptMain.Location = new System.Drawing.Point(984, 55);
            this.btnExportReceiptMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExportReceiptMain.MaximumSize = new System.Drawing.Size(120, 27);
            this.btnExportReceiptMain.MinimumSize = new System.Drawing.Size(120, 27);
            this.btnExportReceiptMain.Name = "btnExportReceiptMain";
            this.btnExportReceiptMain.Size = new System.Drawing.Size(120, 27);
            this.btnExportReceiptMain.StyleController = this.layoutControl1;
            this.btnExportReceiptMain.TabIndex = 25;
            this.btnExportReceiptMain.Text = "导出主记录";
            this.btnExportReceiptMain.Click += new System.EventHandler(this.btnExportReceiptMain_Click);
            // 
            // btnStat
            // 
            this.btnStat.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStat.ImageOptions.Image")));
            this.btnStat.Location = new System.Drawing.Point(984, 24);
            this.btnStat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStat.MaximumSize = new System.Drawing.Size(120, 27);
            this.btnStat.MinimumSize = new System.Drawing.Size(120, 27);
            this.btnStat.Name = "btnStat";
            this.btnStat.Size = new System.Drawing.Size(120, 27);
            this.btnStat.StyleController = this.layoutControl1;
            this.btnStat.TabIndex = 24;
            this.btnStat.Text = "统计";
            this.btnStat.Click += new System.EventHandler(this.btnStat_Click);
            // 
            // cbbStatus
            // 
            this.cbbStatus.Location = new System.Drawing.Point(764, 84);
            this.cbbStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbbStatus.Name = "cbbStatus";
            this.cbbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbStatus.Size = new System.Drawing.Size(196, 24);
            this.cbbStatus.StyleController = this.layoutControl1;
            this.cbbStatus.TabIndex = 23;
            // 
            // chkCustomerName
            // 
            this.chkCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.chkCustomerName.Location = new System.Drawing.Point(344, 54);
            this.chkCustomerName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCustomerName.Name = "chkCustomerName";
            this.chkCustomerName.Size = new System.Drawing.Size(96, 26);
            this.chkCustomerName.TabIndex = 17;
            this.chkCustomerName.Text = "客户名称";
            this.chkCustomerName.UseVisualStyleBackColor = false;
            this.chkCustomerName.CheckedChanged += new System.EventHandler(this.chkCustomerName_CheckedChanged);
            // 
            // chkCustomerPhone
            // 
            this.chkCustomerPhone.BackColor = System.Drawing.Color.Transparent;
            this.chkCustomerPhone.Location = new System.Drawing.Point(344, 84);
            this.chkCustomerPhone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCustomerPhone.Name = "chkCustomerPhone";
            this.chkCustomerPhone.Size = new System.Drawing.Size(96, 26);
            this.chkCustomerPhone.TabIndex = 16;
            this.chkCustomerPhone.Text = "客户电话";
            this.chkCustomerPhone.UseVisualStyleBackColor = false;
            this.chkCustomerPhone.CheckedChanged += new System.EventHandler(this.chkCustomerPhone_CheckedChanged);
            // 
            // chkCustomerNo
            // 
            this.chkCustomerNo.BackColor = System.Drawing.Color.Transparent;
            this.chkCustomerNo.Location = new System.Drawing.Point(344, 24);
            this.chkCustomerNo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCustomerNo.Name = "chkCustomerNo";
            this.chkCustomerNo.Size = new System.Drawing.Size(96, 26);
            this.chkCustomerNo.TabIndex = 14;
            this.chkCustomerNo.Text = "客户编号";
            this.chkCustomerNo.UseVisualStyleBackColor = false;
            this.chkCustomerNo.CheckedChanged += new System.EventHandler(this.chkCustomerNo_CheckedChanged);
            // 
            // chkAccountant
            // 
            this.chkAccountant.BackColor = System.Drawing.Color.Transparent;
            this.chkAccountant.Location = new System.Drawing.Point(664, 54);
            this.chkAccountant.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkAccountant.Name = "chkAccountant";
            this.chkAccountant.Size = new System.Drawing.Size(96, 26);
            this.chkAccountant.TabIndex = 12;
            this.chkAccountant.Text = "会计";
            this.chkAccountant.UseVisualStyleBackColor = false;
            this.chkAccountant.CheckedChanged += new System.EventHandler(this.chkAccountant_CheckedChanged);
            // 
            // chkStatus
            // 
            this.chkStatus.BackColor = System.Drawing.Color.Transparent;
            this.chkStatus.Location = new System.Drawing.Point(664, 84);
            this.chkStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Size = new System.Drawing.Size(96, 26);
            this.chkStatus.TabIndex = 11;
            this.chkStatus.Text = "单据状态";
            this.chkStatus.UseVisualStyleBackColor = false;
            this.chkStatus.CheckedChanged += new System.EventHandler(this.chkStatus_CheckedChanged);
            // 
            // chkApprove
            // 
            this.chkApprove.BackColor = System.Drawing.Color.Transparent;
            this.chkApprove.Location = new System.Drawing.Point(664, 24);
            this.chkApprove.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkApprove.Name = "chkApprove";
            this.chkApprove.Size = new System.Drawing.Size(96, 26);
            this.chkApprove.TabIndex = 10;
            this.chkApprove.Text = "核准";
            this.chkApprove.UseVisualStyleBackColor = false;
            this.chkApprove.CheckedChanged += new System.EventHandler(this.chkApprove_CheckedChanged);
            // 
            // chkPaytype
            // 
            this.chkPaytype.BackColor = System.Drawing.Color.Transparent;
            this.chkPaytype.Location = new System.Drawing.Point(24, 84);
            this.chkPaytype.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkPaytype.Name = "chkPaytype";
            this.chkPaytype.Size = new System.Drawing.Size(96, 26);
            this.chkPaytype.TabIndex = 9;
            this.chkPaytype.Text = "收款方式";
            this.chkPaytype.UseVisualStyleBackColor = false;
            this.chkPaytype.CheckedChanged += new System.EventHandler(this.chkPaytype_CheckedChanged);
            // 
            // chkEndDate
            // 
            this.chkEndDate.BackColor = System.Drawing.Color.Transparent;
            this.chkEndDate.Location = new System.Drawing.Point(24, 54);
            this.chkEndDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkEndDate.Name = "chkEndDate";
            this.chkEndDate.Size = new System.Drawing.Size(96, 26);
            this.chkEndDate.TabIndex = 7;
            this.chkEndDate.Text = "结束日期";
            this.chkEndDate.UseVisualStyleBackColor = false;
            this.chkEndDate.CheckedChanged += new System.EventHandler(this.chkEndDate_CheckedChanged);
            // 
            // chkBeginDate
            // 
            this.chkBeginDate.BackColor = System.Drawing.Color.Transparent;
            this.chkBeginDate.Location = new System.Drawing.Point(24, 24);
            this.chkBeginDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkBeginDate.Name = "chkBeginDate";
            this.chkBeginDate.Size = new System.Drawing.Size(96, 26);
            this.chkBeginDate.TabIndex = 6;
            this.chkBeginDate.Text = "开单日期";
            this.chkBeginDate.UseVisualStyleBackColor = false;
            this.chkBeginDate.CheckedChanged += new System.EventHandler(this.chkBeginDate_CheckedChanged);
            // 
            // deBeginDate
            // 
            this.deBeginDate.EditValue = null;
            this.deBeginDate.Location = new System.Drawing.Point(124, 24);
            this.deBeginDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.deBeginDate.Name = "deBeginDate";
            this.deBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBeginDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBeginDate.Size = new System.Drawing.Size(196, 24);
            this.deBeginDate.StyleController = this.layoutControl1;
            this.deBeginDate.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.tabbedControlGroup1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1182, 403);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem14,
            this.layoutControlItem13,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem5,
            this.layoutControlItem15,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem21,
            this.layoutControlItem8,
            this.layoutControlItem20,
            this.emptySpaceItem1,
            this.layoutControlItem10,
            this.layoutControlItem22});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1162, 148);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkBeginDate;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(100, 30);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(100, 30);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(100, 30);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "开单日期";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chkEndDate;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(100, 30);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(100, 30);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(100, 30);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "结束日期";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.chkPaytype;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(100, 30);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(100, 30);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(100, 64);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "收款方式";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.deBeginDate;
            this.layoutControlItem1.Location = new System.Drawing.Point(100, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(200, 30);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "开单日期2";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.deEndDate;
            this.layoutControlItem2.Location = new System.Drawing.Point(100, 30);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(200, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "结束日期2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cbbPaytype;
            this.layoutControlItem12.Location = new System.Drawing.Point(100, 60);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(200, 64);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "收款方式2";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.chkCustomerNo;
            this.layoutControlItem11.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(120, 30);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem11.Text = "客户编号";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.chkCustomerName;
            this.layoutControlItem14.Location = new System.Drawing.Point(300, 30);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(120, 30);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem14.Text = "客户名称";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.chkCustomerPhone;
            this.layoutControlItem13.Location = new System.Drawing.Point(300, 60);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(120, 64);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem13.Text = "客户电话";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.txtCustomerName;
            this.layoutControlItem16.Location = new System.Drawing.Point(420, 28);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(200, 30);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "客户名称2";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.txtCustomerPhone;
            this.layoutControlItem17.Location = new System.Drawing.Point(420, 58);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(200, 66);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "客户电话2";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.chkApprove;
            this.layoutControlItem7.Location = new System.Drawing.Point(620, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(120, 30);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem7.Text = "核准";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkAccountant;
            this.layoutControlItem9.Location = new System.Drawing.Point(620, 30);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(120, 30);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem9.Text = "会计";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cbbApprove;
            this.layoutControlItem5.Location = new System.Drawing.Point(740, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(200, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "核准2";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cbbAccountant;
            this.layoutControlItem15.Location = new System.Drawing.Point(740, 30);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(200, 30);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "会计2";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.btnExportReceiptDetail;
            this.layoutControlItem23.Location = new System.Drawing.Point(940, 62);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(144, 31);
            this.layoutControlItem23.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem23.Text = "导出明细";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.btnExportSale;
            this.layoutControlItem24.Location = new System.Drawing.Point(940, 93);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(144, 31);
            this.layoutControlItem24.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem24.Text = "导出汇总";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.btnStat;
            this.layoutControlItem21.Location = new System.Drawing.Point(940, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(144, 31);
            this.layoutControlItem21.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem21.Text = "统计";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chkStatus;
            this.layoutControlItem8.Location = new System.Drawing.Point(620, 60);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(120, 30);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(120, 64);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem8.Text = "单据状态";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.cbbStatus;
            this.layoutControlItem20.Location = new System.Drawing.Point(740, 60);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(200, 30);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(200, 64);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "单据状态2";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(1084, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(54, 124);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cbbCustomerNo;
            this.layoutControlItem10.Location = new System.Drawing.Point(420, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(200, 28);
            this.layoutControlItem10.Text = "客户编号2";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.btnExportReceiptMain;
            this.layoutControlItem22.Location = new System.Drawing.Point(940, 31);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(144, 31);
            this.layoutControlItem22.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem22.Text = "导出主记录";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 148);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.grpSale;
            this.tabbedControlGroup1.SelectedTabPageIndex = 2;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1162, 235);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.grpReceipt,
            this.grpDetail,
            this.grpSale});
            this.tabbedControlGroup1.Text = "明细";
            // 
            // grpSale
            // 
            this.grpSale.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("grpSale.CaptionImageOptions.Image")));
            this.grpSale.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem27});
            this.grpSale.Location = new System.Drawing.Point(0, 0);
            this.grpSale.Name = "grpSale";
            this.grpSale.Size = new System.Drawing.Size(1137, 181);
            this.grpSale.Text = "汇总";
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.gcStat_Sale;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(1137, 181);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // grpReceipt
            // 
            this.grpReceipt.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("grpReceipt.CaptionImageOptions.Image")));
            this.grpReceipt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25});
            this.grpReceipt.Location = new System.Drawing.Point(0, 0);
            this.grpReceipt.Name = "grpReceipt";
            this.grpReceipt.Size = new System.Drawing.Size(1137, 181);
            this.grpReceipt.Text = "主记录";
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.gcStat_Receipt;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(1137, 181);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // grpDetail
            // 
            this.grpDetail.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("grpDetail.CaptionImageOptions.Image")));
            this.grpDetail.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem26});
            this.grpDetail.Location = new System.Drawing.Point(0, 0);
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.Size = new System.Drawing.Size(1137, 181);
            this.grpDetail.Text = "明细";
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.gcStat_Detail;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(1137, 181);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnExpand,
            this.barBtnRestoreLayout});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1182, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 403);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1182, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 403);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1182, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 403);
            // 
            // barBtnExpand
            // 
            this.barBtnExpand.Caption = "展开全部节点";
            this.barBtnExpand.Id = 0;
            this.barBtnExpand.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnExpand.ImageOptions.Image")));
            this.barBtnExpand.Name = "barBtnExpand";
            // 
            // barBtnRestoreLayout
            // 
            this.barBtnRestoreLayout.Caption = "恢复默认显示格式";
            this.barBtnRestoreLayout.Id = 1;
            this.barBtnRestoreLayout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnRestoreLayout.ImageOptions.Image")));
            this.barBtnRestoreLayout.Name = "barBtnRestoreLayout";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExpand),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRestoreLayout)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // FrmStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 403);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmStat";
            this.Text = "单据统计";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStat_FormClosing);
            this.Load += new System.EventHandler(this.FrmStat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_ReceiptDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Receipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_ReceiptMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbCustomerNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPaytype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_Sale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStat_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStat_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbAccountant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbApprove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private System.Windows.Forms.CheckBox chkEndDate;
        private System.Windows.Forms.CheckBox chkBeginDate;
        private DevExpress.XtraEditors.DateEdit deBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private System.Windows.Forms.CheckBox chkCustomerNo;
        private System.Windows.Forms.CheckBox chkAccountant;
        private System.Windows.Forms.CheckBox chkStatus;
        private System.Windows.Forms.CheckBox chkApprove;
        private System.Windows.Forms.CheckBox chkPaytype;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private System.Windows.Forms.CheckBox chkCustomerName;
        private System.Windows.Forms.CheckBox chkCustomerPhone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.ComboBoxEdit cbbStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.SimpleButton btnExportSale;
        private DevExpress.XtraEditors.SimpleButton btnExportReceiptDetail;
        private DevExpress.XtraEditors.SimpleButton btnExportReceiptMain;
        private DevExpress.XtraEditors.SimpleButton btnStat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.ComboBoxEdit cbbAccountant;
        private DevExpress.XtraEditors.ComboBoxEdit cbbApprove;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.TextEdit txtCustomerPhone;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.DateEdit deEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gcStat_Detail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStat_Detail;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup grpSale;
        private DevExpress.XtraLayout.LayoutControlGroup grpReceipt;
        private DevExpress.XtraLayout.LayoutControlGroup grpDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraGrid.GridControl gcStat_Receipt;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStat_ReceiptDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStat_ReceiptMain;
        private DevExpress.XtraGrid.GridControl gcStat_Sale;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStat_Sale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbbPaytype;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.GridLookUpEdit cbbCustomerNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnExpand;
        private DevExpress.XtraBars.BarButtonItem barBtnRestoreLayout;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
    }
}
