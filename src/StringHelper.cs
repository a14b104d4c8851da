/*
 * Picks one digit of an amount from its absolute value, which is fixed to three decimals with the
 * point removed and counted from the right.
 */
using System;
using System.Globalization;

namespace Avatar
{
    /// <summary>
    /// 字符串帮助类
    /// </summary>
    public static class StringHelper
    {
        #region 按位取数字
        /// <summary>
        /// 取金额某一位上的数字：金额保留三位小数并去掉小数点后，从右往左数第 position 位。
        /// 1 为第三位小数，4 为个位，15 为千亿位；超过最高位时为空字符串
        /// </summary>
        public static string GetDigitOfNumber(decimal number, int position)
        {
            string text = Math.Abs(number).ToString("0.000", CultureInfo.InvariantCulture).Replace(".", "");
            if (position < 1 || position > text.Length) return "";
            // For example, -1234.5 becomes "1234500", so position 4 reads text[3], which is '4'.
            return text[text.Length - position].ToString();
        }
        #endregion
    }
}
