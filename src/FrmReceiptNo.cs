using System;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 更改单据编号
    /// </summary>
    public partial class FrmReceiptNo : XtraForm
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmReceiptNo()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件：加载窗体
        /// <summary>
        /// 事件：加载窗体（显示新开单据当前的单据编号）
        /// </summary>
        private void FrmReceiptNo_Load(object sender, EventArgs e)
        {
            txtReceiptNo.Text = FrmEdit.Instance.lblReceiptNo.Text;
            txtReceiptNo.SelectAll();
        }
        #endregion

        #region 按钮：确定
        /// <summary>
        /// 按钮：确定（把输入的编号写回新开单据）
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A number already taken is replaced by FrmEdit when the note is saved.
            FrmEdit.Instance.lblReceiptNo.Text = txtReceiptNo.Text.Trim();
            this.Close();
            FrmEdit.Instance.Activate();
        }
        #endregion
    }
}
