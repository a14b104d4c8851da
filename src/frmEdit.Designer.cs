using DevExpress.XtraLayout;
namespace Avatar
{
    partial class FrmEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEdit));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.txtDriverPhone = new DevExpress.XtraEditors.TextEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnCleanSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCleanAll = new DevExpress.XtraBars.BarButtonItem();
            this.txtCarNo = new DevExpress.XtraEditors.TextEdit();
            this.cbbDriverName = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cbbCarType = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cbbCustomerNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtCustomerAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomerPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.txtUnpay = new DevExpress.XtraEditors.TextEdit();
            this.txtTotal = new DevExpress.XtraEditors.TextEdit();
            this.txtPrepay = new DevExpress.XtraEditors.TextEdit();
            this.btnEdit = new DevExpress.XtraEditors.DropDownButton();
            this.lblReceiptNo = new System.Windows.Forms.Label();
            this.cbbPaytype = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cbbMainRemark = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbAccountant = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbApprove = new DevExpress.XtraEditors.ComboBoxEdit();
            this.deReceiptDate = new DevExpress.XtraEditors.DateEdit();
            this.cbbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnAdd_Print = new DevExpress.XtraEditors.DropDownButton();
            this.btnAdd_Preview = new DevExpress.XtraEditors.DropDownButton();
            this.btnClean = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.txtActualTotal = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemReceiptNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemReceiptDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dgvGoods = new System.Windows.Forms.DataGridView();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.timerReceiptDate = new System.Windows.Forms.Timer(this.components);
            this.pmTemplate = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmHead = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmDetail = new DevExpress.XtraBars.PopupMenu(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDriverPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDriverName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit3View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCarType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCustomerNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnpay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrepay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPaytype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMainRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbAccountant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbApprove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActualTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemReceiptNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemReceiptDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AutoScroll = false;
            this.layoutControl1.AutoSize = true;
            this.layoutControl1.Controls.Add(this.txtDriverPhone);
            this.layoutControl1.Controls.Add(this.txtCarNo);
            this.layoutControl1.Controls.Add(this.cbbDriverName);
            this.layoutControl1.Controls.Add(this.cbbCarType);
            this.layoutControl1.Controls.Add(this.cbbCustomerNo);
            this.layoutControl1.Controls.Add(this.txtCustomerAddress);
            this.layoutControl1.Controls.Add(this.txtCustomerPhone);
            this.layoutControl1.Controls.Add(this.txtCustomerName);
            this.layoutControl1.Controls.Add(this.txtUnpay);
            this.layoutControl1.Controls.Add(this.txtTotal);
            this.layoutControl1.Controls.Add(this.txtPrepay);
            this.layoutControl1.Controls.Add(this.btnEdit);
            this.layoutControl1.Controls.Add(this.lblReceiptNo);
            this.layoutControl1.Controls.Add(this.cbbPaytype);
            this.layoutControl1.Controls.Add(this.cbbMainRemark);
            this.layoutControl1.Controls.Add(this.cbbAccountant);
            this.layoutControl1.Controls.Add(this.cbbApprove);
            this.layoutControl1.Controls.Add(this.deReceiptDate);
            this.layoutControl1.Controls.Add(this.cbbStatus);
            this.layoutControl1.Controls.Add(this.btnAdd_Print);
            this.layoutControl1.Controls.Add(this.btnAdd_Preview);
            this.layoutControl1.Controls.Add(this.btnClean);
            this.layoutControl1.Controls.Add(this.btnAdd);
            this.layoutControl1.Controls.Add(this.txtActualTotal);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(594, 525, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1088, 280);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // txtDriverPhone
            // 
            this.txtDriverPhone.Location = new System.Drawing.Point(300, 216);
            this.txtDriverPhone.MenuManager = this.barManager1;
            this.txtDriverPhone.Name = "txtDriverPhone";
            this.txtDriverPhone.Size = new System.Drawing.Size(117, 22);
            this.txtDriverPhone.StyleController = this.layoutControl1;
            this.txtDriverPhone.TabIndex = 66;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnCleanSelected,
            this.barBtnCleanAll});
            this.barManager1.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1088, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 632);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1088, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 632);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1088, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 632);
            // 
            // barBtnCleanSelected
            // 
            this.barBtnCleanSelected.Caption = "清空选中明细";
            this.barBtnCleanSelected.Id = 5;
            this.barBtnCleanSelected.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCleanSelected.ImageOptions.Image")));
            this.barBtnCleanSelected.Name = "barBtnCleanSelected";
            // 
            // barBtnCleanAll
            // 
            this.barBtnCleanAll.Caption = "清空全部明细";
            this.barBtnCleanAll.Id = 6;
            this.barBtnCleanAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCleanAll.ImageOptions.Image")));
            this.barBtnCleanAll.Name = "barBtnCleanAll";
            // 
            // txtCarNo
            // 
            this.txtCarNo.Location = new System.Drawing.Point(300, 156);
            this.txtCarNo.MenuManager = this.barManager1;
            this.txtCarNo.Name = "txtCarNo";
            this.txtCarNo.Size = new System.Drawing.Size(117, 22);
            this.txtCarNo.StyleController = this.layoutControl1;
            this.txtCarNo.TabIndex = 65;
            // 
            // cbbDriverName
            // 
            this.cbbDriverName.Location = new System.Drawing.Point(300, 186);
            this.cbbDriverName.Name = "cbbDriverName";
            this.cbbDriverName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbDriverName.Properties.NullText = "";
            this.cbbDriverName.Properties.PopupView = this.gridLookUpEdit3View;
            this.cbbDriverName.Size = new System.Drawing.Size(117, 22);
            this.cbbDriverName.StyleController = this.layoutControl1;
            this.cbbDriverName.TabIndex = 64;
            this.cbbDriverName.EditValueChanged += new System.EventHandler(this.cbbDriverName_EditValueChanged);
            // 
            // gridLookUpEdit3View
            // 
            this.gridLookUpEdit3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit3View.Name = "gridLookUpEdit3View";
            this.gridLookUpEdit3View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit3View.OptionsView.ShowGroupPanel = false;
            // 
            // cbbCarType
            // 
            this.cbbCarType.Location = new System.Drawing.Point(300, 126);
            this.cbbCarType.Name = "cbbCarType";
            this.cbbCarType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbCarType.Properties.NullText = "";
            this.cbbCarType.Properties.PopupView = this.gridLookUpEdit2View;
            this.cbbCarType.Size = new System.Drawing.Size(117, 22);
            this.cbbCarType.StyleController = this.layoutControl1;
            this.cbbCarType.TabIndex = 63;
            this.cbbCarType.EditValueChanged += new System.EventHandler(this.cbbCarType_EditValueChanged);
            // 
            // gridLookUpEdit2View
            // 
            this.gridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit2View.Name = "gridLookUpEdit2View";
            this.gridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // cbbCustomerNo
            // 
            this.cbbCustomerNo.EditValue = "";
            this.cbbCustomerNo.Location = new System.Drawing.Point(79, 126);
            this.cbbCustomerNo.Name = "cbbCustomerNo";
            this.cbbCustomerNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbCustomerNo.Properties.NullText = "";
            this.cbbCustomerNo.Properties.PopupView = this.gridLookUpEdit1View;
            this.cbbCustomerNo.Size = new System.Drawing.Size(120, 22);
            this.cbbCustomerNo.StyleController = this.layoutControl1;
            this.cbbCustomerNo.TabIndex = 62;
            this.cbbCustomerNo.EditValueChanged += new System.EventHandler(this.cbbCustomerNo_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // txtCustomerAddress
            // 
            this.txtCustomerAddress.Location = new System.Drawing.Point(79, 216);
            this.txtCustomerAddress.Name = "txtCustomerAddress";
            this.txtCustomerAddress.Size = new System.Drawing.Size(120, 22);
            this.txtCustomerAddress.StyleController = this.layoutControl1;
            this.txtCustomerAddress.TabIndex = 61;
            // 
            // txtCustomerPhone
            // 
            this.txtCustomerPhone.Location = new System.Drawing.Point(79, 186);
            this.txtCustomerPhone.Name = "txtCustomerPhone";
            this.txtCustomerPhone.Size = new System.Drawing.Size(120, 22);
            this.txtCustomerPhone.StyleController = this.layoutControl1;
            this.txtCustomerPhone.TabIndex = 60;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(79, 156);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(120, 22);
            this.txtCustomerName.StyleController = this.layoutControl1;
            this.txtCustomerName.TabIndex = 59;
            // 
            // txtUnpay
            // 
            this.txtUnpay.EditValue = "0";
            this.txtUnpay.Location = new System.Drawing.Point(938, 226);
            this.txtUnpay.Name = "txtUnpay";
            this.txtUnpay.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtUnpay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtUnpay.Properties.Appearance.Options.UseBackColor = true;
            this.txtUnpay.Properties.Appearance.Options.UseFont = true;
            this.txtUnpay.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUnpay.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUnpay.Size = new System.Drawing.Size(134, 30);
            this.txtUnpay.StyleController = this.layoutControl1;
            this.txtUnpay.TabIndex = 56;
            this.txtUnpay.Click += new System.EventHandler(this.txtUnpay_Click);
            // 
            // txtTotal
            // 
            this.txtTotal.EditValue = "0";
            this.txtTotal.Location = new System.Drawing.Point(736, 188);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtTotal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtTotal.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtTotal.Properties.Appearance.Options.UseBackColor = true;
            this.txtTotal.Properties.Appearance.Options.UseFont = true;
            this.txtTotal.Properties.Appearance.Options.UseForeColor = true;
            this.txtTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotal.Size = new System.Drawing.Size(131, 30);
            this.txtTotal.StyleController = this.layoutControl1;
            this.txtTotal.TabIndex = 55;
            this.txtTotal.TextChanged += new System.EventHandler(this.txtTotal_TextChanged);
            this.txtTotal.Click += new System.EventHandler(this.txtTotal_Click);
            // 
            // txtPrepay
            // 
            this.txtPrepay.EditValue = "0";
            this.txtPrepay.Location = new System.Drawing.Point(736, 226);
            this.txtPrepay.Name = "txtPrepay";
            this.txtPrepay.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txtPrepay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtPrepay.Properties.Appearance.Options.UseBackColor = true;
            this.txtPrepay.Properties.Appearance.Options.UseFont = true;
            this.txtPrepay.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPrepay.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPrepay.Size = new System.Drawing.Size(131, 30);
            this.txtPrepay.StyleController = this.layoutControl1;
            this.txtPrepay.TabIndex = 53;
            this.txtPrepay.EditValueChanged += new System.EventHandler(this.txtPrepay_EditValueChanged);
            this.txtPrepay.Click += new System.EventHandler(this.txtActualTotal_Click);
            this.txtPrepay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrepay_KeyPress);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Enabled = false;
            this.btnEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageOptions.Image")));
            this.btnEdit.Location = new System.Drawing.Point(220, 2);
            this.btnEdit.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnEdit.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(214, 60);
            this.btnEdit.StyleController = this.layoutControl1;
            this.btnEdit.TabIndex = 52;
            this.btnEdit.Text = "修改";
            this.btnEdit.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnEdit_ShowDropDownControl);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblReceiptNo
            // 
            this.lblReceiptNo.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReceiptNo.ForeColor = System.Drawing.Color.Red;
            this.lblReceiptNo.Location = new System.Drawing.Point(736, 126);
            this.lblReceiptNo.MaximumSize = new System.Drawing.Size(0, 24);
            this.lblReceiptNo.MinimumSize = new System.Drawing.Size(0, 24);
            this.lblReceiptNo.Name = "lblReceiptNo";
            this.lblReceiptNo.Size = new System.Drawing.Size(336, 24);
            this.lblReceiptNo.TabIndex = 40;
            this.lblReceiptNo.Text = "201811230001";
            // 
            // cbbPaytype
            // 
            this.cbbPaytype.Location = new System.Drawing.Point(518, 186);
            this.cbbPaytype.Name = "cbbPaytype";
            this.cbbPaytype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPaytype.Size = new System.Drawing.Size(117, 22);
            this.cbbPaytype.StyleController = this.layoutControl1;
            this.cbbPaytype.TabIndex = 39;
            // 
            // cbbMainRemark
            // 
            this.cbbMainRemark.Location = new System.Drawing.Point(518, 216);
            this.cbbMainRemark.Name = "cbbMainRemark";
            this.cbbMainRemark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbMainRemark.Size = new System.Drawing.Size(117, 22);
            this.cbbMainRemark.StyleController = this.layoutControl1;
            this.cbbMainRemark.TabIndex = 38;
            // 
            // cbbAccountant
            // 
            this.cbbAccountant.Location = new System.Drawing.Point(518, 156);
            this.cbbAccountant.Name = "cbbAccountant";
            this.cbbAccountant.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbAccountant.Size = new System.Drawing.Size(117, 22);
            this.cbbAccountant.StyleController = this.layoutControl1;
            this.cbbAccountant.TabIndex = 35;
            // 
            // cbbApprove
            // 
            this.cbbApprove.Location = new System.Drawing.Point(518, 126);
            this.cbbApprove.Name = "cbbApprove";
            this.cbbApprove.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbApprove.Size = new System.Drawing.Size(117, 22);
            this.cbbApprove.StyleController = this.layoutControl1;
            this.cbbApprove.TabIndex = 34;
            // 
            // deReceiptDate
            // 
            this.deReceiptDate.EditValue = null;
            this.deReceiptDate.Location = new System.Drawing.Point(938, 158);
            this.deReceiptDate.Name = "deReceiptDate";
            this.deReceiptDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deReceiptDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deReceiptDate.Size = new System.Drawing.Size(134, 22);
            this.deReceiptDate.StyleController = this.layoutControl1;
            this.deReceiptDate.TabIndex = 30;
            // 
            // cbbStatus
            // 
            this.cbbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbbStatus.EditValue = "";
            this.cbbStatus.Location = new System.Drawing.Point(736, 158);
            this.cbbStatus.Name = "cbbStatus";
            this.cbbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbStatus.Size = new System.Drawing.Size(131, 22);
            this.cbbStatus.StyleController = this.layoutControl1;
            this.cbbStatus.TabIndex = 20;
            this.cbbStatus.SelectedIndexChanged += new System.EventHandler(this.cbbStatus_SelectedIndexChanged);
            // 
            // btnAdd_Print
            // 
            this.btnAdd_Print.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Print.Appearance.Options.UseFont = true;
            this.btnAdd_Print.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Print.ImageOptions.Image")));
            this.btnAdd_Print.Location = new System.Drawing.Point(872, 2);
            this.btnAdd_Print.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Print.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Print.Name = "btnAdd_Print";
            this.btnAdd_Print.Size = new System.Drawing.Size(214, 60);
            this.btnAdd_Print.StyleController = this.layoutControl1;
            this.btnAdd_Print.TabIndex = 19;
            this.btnAdd_Print.Text = "开单并打印";
            this.btnAdd_Print.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnAdd_Print_ShowDropDownControl);
            this.btnAdd_Print.Click += new System.EventHandler(this.btnAdd_Print_Click);
            // 
            // btnAdd_Preview
            // 
            this.btnAdd_Preview.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Preview.Appearance.Options.UseFont = true;
            this.btnAdd_Preview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Preview.ImageOptions.Image")));
            this.btnAdd_Preview.Location = new System.Drawing.Point(656, 2);
            this.btnAdd_Preview.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Preview.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Preview.Name = "btnAdd_Preview";
            this.btnAdd_Preview.Size = new System.Drawing.Size(212, 60);
            this.btnAdd_Preview.StyleController = this.layoutControl1;
            this.btnAdd_Preview.TabIndex = 18;
            this.btnAdd_Preview.Text = "开单并预览";
            this.btnAdd_Preview.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnAdd_Preview_ShowDropDownControl);
            this.btnAdd_Preview.Click += new System.EventHandler(this.btnAdd_Preview_Click);
            // 
            // btnClean
            // 
            this.btnClean.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnClean.Appearance.Options.UseFont = true;
            this.btnClean.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClean.ImageOptions.Image")));
            this.btnClean.Location = new System.Drawing.Point(2, 2);
            this.btnClean.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnClean.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(214, 60);
            this.btnClean.StyleController = this.layoutControl1;
            this.btnClean.TabIndex = 16;
            this.btnClean.Text = "清空";
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new System.Drawing.Point(438, 2);
            this.btnAdd.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnAdd.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(214, 60);
            this.btnAdd.StyleController = this.layoutControl1;
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "开单";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtActualTotal
            // 
            this.txtActualTotal.EditValue = "0";
            this.txtActualTotal.Location = new System.Drawing.Point(938, 188);
            this.txtActualTotal.Name = "txtActualTotal";
            this.txtActualTotal.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtActualTotal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtActualTotal.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtActualTotal.Properties.Appearance.Options.UseBackColor = true;
            this.txtActualTotal.Properties.Appearance.Options.UseFont = true;
            this.txtActualTotal.Properties.Appearance.Options.UseForeColor = true;
            this.txtActualTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtActualTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtActualTotal.Size = new System.Drawing.Size(134, 30);
            this.txtActualTotal.StyleController = this.layoutControl1;
            this.txtActualTotal.TabIndex = 55;
            this.txtActualTotal.EditValueChanged += new System.EventHandler(this.txtActualTotal_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlGroup2,
            this.layoutControlGroup5,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1088, 280);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnAdd;
            this.layoutControlItem4.Location = new System.Drawing.Point(436, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(218, 64);
            this.layoutControlItem4.Text = "保存单据";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnClean;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(218, 64);
            this.layoutControlItem8.Text = "清空输入";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnAdd_Preview;
            this.layoutControlItem10.Location = new System.Drawing.Point(654, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(216, 64);
            this.layoutControlItem10.Text = "保存并预览";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnAdd_Print;
            this.layoutControlItem11.Location = new System.Drawing.Point(870, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(218, 64);
            this.layoutControlItem11.Text = "保存并打印";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.Image")));
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem19,
            this.layoutControlItem30,
            this.layoutControlItem14});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 64);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(218, 216);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 5, 10, 10);
            this.layoutControlGroup2.Text = "客户信息";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txtCustomerName;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(191, 30);
            this.layoutControlItem6.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem6.Text = "客户名称";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.txtCustomerPhone;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(191, 30);
            this.layoutControlItem19.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem19.Text = "客户电话";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.txtCustomerAddress;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(191, 48);
            this.layoutControlItem30.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem30.Text = "客户地址";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.cbbCustomerNo;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(191, 30);
            this.layoutControlItem14.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem14.Text = "客户编号";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup5.CaptionImageOptions.Image")));
            this.layoutControlGroup5.CustomizationFormText = "车辆司机";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem9,
            this.layoutControlItem12});
            this.layoutControlGroup5.Location = new System.Drawing.Point(218, 64);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(218, 216);
            this.layoutControlGroup5.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 10);
            this.layoutControlGroup5.Text = "车辆司机";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cbbCarType;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(188, 30);
            this.layoutControlItem15.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem15.Text = "车辆类型";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.cbbDriverName;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(188, 30);
            this.layoutControlItem16.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem16.Text = "司机姓名";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtCarNo;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(188, 30);
            this.layoutControlItem9.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem9.Text = "车牌号码";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.txtDriverPhone;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(188, 48);
            this.layoutControlItem12.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem12.Text = "司机电话";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup3.CaptionImageOptions.Image")));
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.layoutControlItem22,
            this.layoutControlItem26,
            this.layoutControlItem1});
            this.layoutControlGroup3.Location = new System.Drawing.Point(436, 64);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(218, 216);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 10);
            this.layoutControlGroup3.Text = "员工信息";
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.cbbAccountant;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(188, 30);
            this.layoutControlItem23.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem23.Text = "会计";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.cbbApprove;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(188, 30);
            this.layoutControlItem22.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem22.Text = "核准";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.cbbMainRemark;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(188, 48);
            this.layoutControlItem26.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem26.Text = "收据备注";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cbbPaytype;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(188, 30);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem1.Text = "收款方式";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup4.CaptionImageOptions.Image")));
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemReceiptNo,
            this.layoutControlItem21,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.layoutControlItem7,
            this.layoutControlItem20,
            this.itemReceiptDate});
            this.layoutControlGroup4.Location = new System.Drawing.Point(654, 64);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(434, 216);
            this.layoutControlGroup4.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 2, 10, 10);
            this.layoutControlGroup4.Text = "单据信息";
            // 
            // itemReceiptNo
            // 
            this.itemReceiptNo.Control = this.lblReceiptNo;
            this.itemReceiptNo.Location = new System.Drawing.Point(0, 0);
            this.itemReceiptNo.Name = "itemReceiptNo";
            this.itemReceiptNo.Size = new System.Drawing.Size(407, 32);
            this.itemReceiptNo.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemReceiptNo.Text = "单据编号";
            this.itemReceiptNo.TextSize = new System.Drawing.Size(60, 15);
            this.itemReceiptNo.DoubleClick += new System.EventHandler(this.itemReceiptNo_DoubleClick);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.txtTotal;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(202, 38);
            this.layoutControlItem21.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem21.Text = "合计金额";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cbbStatus;
            this.layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(202, 30);
            this.layoutControlItem5.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem5.Text = "单据状态";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtPrepay;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(202, 38);
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem3.Text = "订金金额";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtActualTotal;
            this.layoutControlItem7.CustomizationFormText = "合计金额";
            this.layoutControlItem7.Location = new System.Drawing.Point(202, 62);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(205, 38);
            this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem7.Text = "合计实收";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(60, 15);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.txtUnpay;
            this.layoutControlItem20.Location = new System.Drawing.Point(202, 100);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(205, 38);
            this.layoutControlItem20.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem20.Text = "尾款金额";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(60, 15);
            // 
            // itemReceiptDate
            // 
            this.itemReceiptDate.Control = this.deReceiptDate;
            this.itemReceiptDate.Location = new System.Drawing.Point(202, 32);
            this.itemReceiptDate.Name = "itemReceiptDate";
            this.itemReceiptDate.Size = new System.Drawing.Size(205, 30);
            this.itemReceiptDate.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemReceiptDate.Text = "开单日期";
            this.itemReceiptDate.TextSize = new System.Drawing.Size(60, 15);
            this.itemReceiptDate.DoubleClick += new System.EventHandler(this.itemReceiptDate_DoubleClick);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(218, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(218, 64);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // dgvGoods
            // 
            this.dgvGoods.AllowUserToAddRows = false;
            this.dgvGoods.AllowUserToDeleteRows = false;
            this.dgvGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGoods.Location = new System.Drawing.Point(12, 47);
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.ReadOnly = true;
            this.dgvGoods.RowHeadersWidth = 51;
            this.dgvGoods.RowTemplate.Height = 40;
            this.dgvGoods.Size = new System.Drawing.Size(1001, 268);
            this.dgvGoods.TabIndex = 27;
            this.dgvGoods.Visible = false;
            this.dgvGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGoods_CellClick);
            this.dgvGoods.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGoods_CellMouseUp);
            this.dgvGoods.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvGoods_ColumnDisplayIndexChanged);
            this.dgvGoods.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvGoods_ColumnWidthChanged);
            this.dgvGoods.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvGoods_KeyDown);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetail.Location = new System.Drawing.Point(2, 37);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.RowHeadersWidth = 51;
            this.dgvDetail.RowTemplate.Height = 40;
            this.dgvDetail.Size = new System.Drawing.Size(1084, 313);
            this.dgvDetail.TabIndex = 26;
            this.dgvDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellClick);
            this.dgvDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellValueChanged);
            this.dgvDetail.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvDetail_ColumnDisplayIndexChanged);
            this.dgvDetail.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvDetail_ColumnWidthChanged);
            this.dgvDetail.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDetail_EditingControlShowing);
            this.dgvDetail.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvDetail_RowPostPaint);
            this.dgvDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDetail_KeyDown);
            // 
            // timerReceiptDate
            // 
            this.timerReceiptDate.Enabled = true;
            this.timerReceiptDate.Interval = 1000;
            this.timerReceiptDate.Tick += new System.EventHandler(this.timerReceiptDate_Tick);
            // 
            // pmTemplate
            // 
            this.pmTemplate.Manager = this.barManager1;
            this.pmTemplate.MenuCaption = "选择模板";
            this.pmTemplate.Name = "pmTemplate";
            this.pmTemplate.ShowCaption = true;
            // 
            // pmHead
            // 
            this.pmHead.Manager = this.barManager1;
            this.pmHead.Name = "pmHead";
            // 
            // pmDetail
            // 
            this.pmDetail.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCleanSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCleanAll)});
            this.pmDetail.Manager = this.barManager1;
            this.pmDetail.Name = "pmDetail";
            // 
            // groupControl1
            // 
            this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            this.groupControl1.Controls.Add(this.dgvGoods);
            this.groupControl1.Controls.Add(this.dgvDetail);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 280);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1088, 352);
            this.groupControl1.TabIndex = 37;
            this.groupControl1.Text = "货品明细";
            // 
            // FrmEdit
            // 
            this.ClientSize = new System.Drawing.Size(1088, 632);
            this.ControlBox = false;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "FrmEdit";
            this.Text = "新开单据";
            this.Load += new System.EventHandler(this.frmEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDriverPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDriverName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit3View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCarType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCustomerNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnpay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrepay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPaytype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMainRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbAccountant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbApprove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActualTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemReceiptNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemReceiptDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Controls
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnClean;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.DropDownButton btnAdd_Print;
        private DevExpress.XtraEditors.DropDownButton btnAdd_Preview;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.DateEdit deReceiptDate;
        private DevExpress.XtraLayout.LayoutControlItem itemReceiptDate;
        private DevExpress.XtraEditors.ComboBoxEdit cbbMainRemark;
        private DevExpress.XtraEditors.ComboBoxEdit cbbAccountant;
        private DevExpress.XtraEditors.ComboBoxEdit cbbApprove;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private System.Windows.Forms.Timer timerReceiptDate;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbbPaytype;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.PopupMenu pmTemplate;
        private DevExpress.XtraLayout.LayoutControlItem itemReceiptNo;
        public System.Windows.Forms.Label lblReceiptNo;
        public System.Windows.Forms.DataGridView dgvGoods;
        public System.Windows.Forms.DataGridView dgvDetail;

        #endregion
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit txtPrepay;
        private LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit txtTotal;
        private LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.TextEdit txtUnpay;
        private LayoutControlItem layoutControlItem20;
        public DevExpress.XtraEditors.DropDownButton btnEdit;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit txtCustomerPhone;
        private LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.TextEdit txtCustomerAddress;
        private LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.GridLookUpEdit cbbDriverName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit3View;
        private DevExpress.XtraEditors.GridLookUpEdit cbbCarType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit2View;
        private DevExpress.XtraEditors.GridLookUpEdit cbbCustomerNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnCleanSelected;
        private DevExpress.XtraBars.BarButtonItem barBtnCleanAll;
        private DevExpress.XtraBars.PopupMenu pmHead;
        private DevExpress.XtraBars.PopupMenu pmDetail;
        private DevExpress.XtraEditors.TextEdit txtActualTotal;
        private LayoutControlItem layoutControlItem7;
        public DevExpress.XtraEditors.ComboBoxEdit cbbStatus;
        private DevExpress.XtraEditors.TextEdit txtDriverPhone;
        private DevExpress.XtraEditors.TextEdit txtCarNo;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.GroupControl groupControl1;
    }
}
