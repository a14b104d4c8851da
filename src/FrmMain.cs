using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FrmMain : XtraForm
    {
        #region 页面
        /// <summary>
        /// 当前主窗体
        /// </summary>
        public static FrmMain Instance;

        /// <summary>
        /// 单据统计窗体（用到时才创建，同时只有一个）
        /// </summary>
        private FrmStat frmStat;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMain()
        {
            // The child forms reach the main window through the static Instance.
            Instance = this;
            InitializeComponent();
        }
        #endregion

        #region 事件：加载窗体
        /// <summary>
        /// 事件：加载窗体
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = "收据开单 - " + CurrentUser.Username;

            // FrmList comes first, so FrmList.Instance exists before FrmEdit saves a note; FrmEdit
            // is shown last so it is in front.
            ShowChild(new FrmList());
            ShowChild(new FrmEdit());
            // Other forms reach these two through their static Instance, so they stay open until
            // the program ends.
            FrmList.Instance.FormClosing += KeepOpen_FormClosing;
            FrmEdit.Instance.FormClosing += KeepOpen_FormClosing;
        }

        /// <summary>
        /// 新开单据、开单记录不能单独关闭
        /// </summary>
        private void KeepOpen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing) e.Cancel = true;
        }
        #endregion

        #region 切换窗体
        /// <summary>
        /// 切换窗体：true 新开单据（正在修改单据），false 开单记录（修改结束）
        /// </summary>
        public void ChangeActiveTab(bool isEdit)
        {
            if (isEdit)
                FrmEdit.Instance.Activate();
            else
                FrmList.Instance.Activate();
        }

        /// <summary>
        /// 以最大化子窗体显示
        /// </summary>
        private void ShowChild(Form frm)
        {
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }
        #endregion

        #region 菜单
        /// <summary>
        /// 菜单：新开单据
        /// </summary>
        private void mnuEdit_Click(object sender, EventArgs e)
        {
            FrmEdit.Instance.Activate();
        }

        /// <summary>
        /// 菜单：开单记录
        /// </summary>
        private void mnuList_Click(object sender, EventArgs e)
        {
            FrmList.Instance.Activate();
        }

        /// <summary>
        /// 菜单：单据统计
        /// </summary>
        private void mnuStat_Click(object sender, EventArgs e)
        {
            if (frmStat == null || frmStat.IsDisposed)
            {
                frmStat = new FrmStat();
                ShowChild(frmStat);
            }
            else
            {
                frmStat.Activate();
            }
        }
        #endregion
    }
}
