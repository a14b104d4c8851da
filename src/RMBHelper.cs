/*
 * Turns decimal amounts and quantities into Chinese capital-numeral text. MoneyToCHS rounds to
 * cents and adds yuan, jiao and fen units, while NumberToCHS reads every fraction digit one by one
 * after a point. Both pass the integer part as plain digit text to IntegerToCHS, which reads it in
 * four-digit groups, naming each group and speaking one zero for each run of zeros.
 */
using System;
using System.Globalization;
using System.Text;

namespace Avatar
{
    /// <summary>
    /// 人民币大写帮助类
    /// </summary>
    public static class RMBHelper
    {
        private const string Digits = "零壹贰叁肆伍陆柒捌玖";
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        private static readonly string[] Sections = { "", "万", "亿", "万" };

        #region 金额大写
        /// <summary>
        /// 金额大写：123.45 → 壹佰贰拾叁元肆角伍分；100 → 壹佰元整；0 → 零元整（四舍五入到分）
        /// </summary>
        public static string MoneyToCHS(decimal money)
        {
            money = Math.Round(money, 2, MidpointRounding.AwayFromZero);
            string sign = money < 0 ? "负" : "";
            money = Math.Abs(money);

            decimal integer = decimal.Truncate(money);
            // After rounding to two places this is an exact whole number from 0 to 99; for 123.45
            // it is 45, so jiao is 4 and fen is 5.
            int cents = (int)((money - integer) * 100);
            int jiao = cents / 10;
            int fen = cents % 10;

            if (integer == 0 && cents == 0) return "零元整";

            StringBuilder sb = new StringBuilder(sign);
            if (integer > 0) sb.Append(IntegerToCHS(integer.ToString(CultureInfo.InvariantCulture)) + "元");

            if (cents == 0)
            {
                sb.Append("整");
            }
            else
            {
                // A zero jiao is spoken as 零 only when yuan come before it: 10.05 gives 壹拾元零伍分,
                // but 0.05 gives just 伍分. A nonzero jiao with zero fen, as in 10.50, ends at 壹拾元伍角
                // without 整.
                if (jiao > 0) sb.Append(Digits[jiao] + "角");
                else if (integer > 0) sb.Append("零");
                if (fen > 0) sb.Append(Digits[fen] + "分");
            }
            return sb.ToString();
        }
        #endregion

        #region 数量大写
        /// <summary>
        /// 数量大写：12 → 拾贰；2.5 → 贰点伍；105 → 壹佰零伍；0 → 零
        /// </summary>
        public static string NumberToCHS(decimal number)
        {
            string sign = number < 0 ? "负" : "";
            // The custom format drops trailing fraction zeros and a bare point, so 2.50 becomes
            // "2.5" and 12.0 becomes "12"; the invariant culture keeps '.' as the separator that
            // is split on below.
            string text = Math.Abs(number).ToString("0.############################", CultureInfo.InvariantCulture);
            string[] parts = text.Split('.');

            string result = IntegerToCHS(parts[0]);
            // 十几、十几万……读作“拾……”
            if (result.StartsWith("壹拾")) result = result.Substring(1);

            if (parts.Length > 1)
            {
                result += "点";
                foreach (char c in parts[1]) result += Digits[c - '0'];
            }
            return sign + result;
        }
        #endregion

        #region 整数大写
        /// <summary>
        /// 整数大写：按四位一节（万、亿）读，中间连续的 0 读一个“零”，末尾的 0 不读；0 为“零”
        /// </summary>
        private static string IntegerToCHS(string digits)
        {
            digits = digits.TrimStart('0');
            if (digits.Length == 0) return "零";

            StringBuilder sb = new StringBuilder();
            bool zero = false;          // 前面有未读的 0
            bool sectionHasDigit = false; // 本节有非 0 数字
            for (int i = 0; i < digits.Length; i++)
            {
                int d = digits[i] - '0';
                int pos = digits.Length - 1 - i;

                if (d == 0)
                {
                    zero = true;
                }
                else
                {
                    // Pending zeros become a single 零 only in front of the next nonzero digit, so
                    // 10010 reads 壹万零壹拾 and trailing zeros are never spoken.
                    if (zero) sb.Append('零');
                    zero = false;
                    sb.Append(Digits[d]).Append(Units[pos % 4]);
                    sectionHasDigit = true;
                }

                // 一节结束：本节有数字时加节名；“亿”节前面有数字时也要加
                if (pos % 4 == 0 && pos > 0)
                {
                    // (pos / 4) % 4 maps pos 4 to 万, 8 to 亿 and 12 to the second 万. For
                    // 1000000000000 the 亿 group is all zeros but is still named because digits
                    // come before it, giving 壹万亿, while 100000000 skips its empty 万 group and
                    // gives 壹亿.
                    int section = (pos / 4) % 4;
                    if (sectionHasDigit || (section == 2 && sb.Length > 0)) sb.Append(Sections[section]);
                    sectionHasDigit = false;
                }
            }
            return sb.ToString();
        }
        #endregion
    }
}
