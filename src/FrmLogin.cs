/*
 * Shows a user-name list and a password box and checks the pair against tb_User. On a match it
 * records the name and that row's Power in CurrentUser and closes with DialogResult.OK, so the
 * caller learns the outcome from DialogResult and CurrentUser is filled only after a successful
 * login.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mono.Data.Sqlite;

namespace Avatar
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public partial class FrmLogin : XtraForm
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmLogin()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件：加载窗体
        /// <summary>
        /// 事件：加载窗体：用户名列表来自 tb_User，默认选中第一个用户
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            CBoxEditHelper.InitComboBoxEdit(new ComboBoxEdit[] { this.cbbUsername }, "tb_User", "Username", true, 0);
            // The name is already chosen on load, so focus goes straight to the password.
            this.ActiveControl = this.txtPassword;
        }
        #endregion

        #region 按钮：登录
        /// <summary>
        /// 按钮：登录：用户名与密码都相符时记下当前用户并关闭，否则提示错误并留在本窗口
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Only the name is trimmed; the password is passed exactly as typed, so surrounding
            // spaces count.
            string username = this.cbbUsername.Text.Trim();

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" select Power                ");
            sbSql.Append(" from   tb_User              ");
            sbSql.Append(" where  Username = @Username ");
            sbSql.Append(" and    Password = @Password ");
            // Both values go in as parameters, so quotes in them cannot change the SQL text.
            using (DataTable dt = DBHelper.GetDataTable(sbSql,
                                                        new SqliteParameter("@Username", username),
                                                        new SqliteParameter("@Password", this.txtPassword.Text)))
            {
                // No row covers both an unknown name and a wrong password, which get the same
                // message.
                if (dt.Rows.Count == 0)
                {
                    MT.Error("用户名或密码错误");
                    // Selecting the old text lets the next keystrokes replace it.
                    this.txtPassword.SelectAll();
                    return;
                }

                CurrentUser.Username = username;
                // Only the first matching row's Power is used.
                CurrentUser.Power = dt.Rows[0]["Power"].ToString();
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region 按钮：取消
        /// <summary>
        /// 按钮：取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
