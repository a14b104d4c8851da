/*
 * Runs the login form as a modal dialog first and exits unless it returns OK. The login form is
 * disposed before the main form starts the application's message loop.
 */
using System;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 程序入口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 先登录，登录成功后打开主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using (FrmLogin frmLogin = new FrmLogin())
            {
                if (frmLogin.ShowDialog() != DialogResult.OK) return;
            }

            Application.Run(new FrmMain());
        }
    }
}
