/*
 * Shows modal message boxes that all carry the same fixed caption. Ok uses the information icon
 * and Error the error icon, and both wait until the user presses the single OK button.
 */
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 消息提示框
    /// </summary>
    public static class MT
    {
        /// <summary>
        /// 提示框标题
        /// </summary>
        private const string Title = "收据开单";

        /// <summary>
        /// 提示信息
        /// </summary>
        public static void Ok(string text)
        {
            MessageBox.Show(text, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public static void Error(string text)
        {
            MessageBox.Show(text, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
