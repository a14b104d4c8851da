/*
 * Static helpers applied to DevExpress form controls. One right-aligns layout captions, one fixes
 * a date editor's format and start value, and one is a KeyPress handler that limits a text editor
 * to unsigned decimal input.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Avatar
{
    /// <summary>
    /// 控件帮助类
    /// </summary>
    public static class CtrlHelper
    {
        #region 布局控件
        /// <summary>
        /// 统一布局控件中所有项的标题外观：标题右对齐，紧挨编辑框
        /// </summary>
        public static void SetLayoutControl(LayoutControl layoutControl)
        {
            foreach (BaseLayoutItem item in layoutControl.Items)
            {
                item.AppearanceItemCaption.Options.UseTextOptions = true;
                // Far is the right edge, so captions sit against their editors; without
                // UseTextOptions set to true, the alignment is not applied.
                item.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        #endregion

        #region 日期控件
        /// <summary>
        /// 日期控件显示和编辑的格式：yyyy-MM-dd HH:mm:ss；初值为当前时间
        /// </summary>
        public static void InitDateEditStyle(DateEdit de)
        {
            const string format = "yyyy-MM-dd HH:mm:ss";
            de.Properties.DisplayFormat.FormatString = format;
            de.Properties.EditFormat.FormatString = format;
            // The same pattern is used for display, editing and the mask, so a value looks the
            // same while typed and after it is left.
            de.Properties.EditMask = format;
            de.DateTime = DateTime.Now;
        }
        #endregion

        #region 数字输入
        /// <summary>
        /// 文本框按键：只允许数字、一个小数点和控制键（退格等）
        /// </summary>
        public static void TextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Control keys such as Backspace pass straight through, as do the digits 0 to 9.
            if (char.IsControl(c) || (c >= '0' && c <= '9')) return;

            // 小数点只允许一个
            if (c == '.')
            {
                TextEdit txt = sender as TextEdit;
                string text = txt == null ? "" : (txt.Text ?? "");
                if (!text.Contains(".")) return;
            }

            // Anything else is swallowed, including a minus sign or a second dot; for example,
            // with text "12.5", pressing '.' reaches this line.
            e.Handled = true;
        }
        #endregion
    }
}
