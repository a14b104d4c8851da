/*
 * Returns either a Guid string or a 17-digit number built from local time to the millisecond,
 * raised past the previous one so numbers from this process strictly increase.
 */
using System;
using System.Globalization;

namespace Avatar
{
    /// <summary>
    /// 唯一编号帮助类
    /// </summary>
    public static class GuidHelper
    {
        /// <summary>
        /// 上一次生成的数字编号
        /// </summary>
        private static long lastNumber;

        /// <summary>
        /// Serialises the read-compare-write of lastNumber so concurrent callers never get the same
        /// number.
        /// </summary>
        private static readonly object locker = new object();

        #region 新编号
        /// <summary>
        /// 新的唯一编号
        /// </summary>
        /// <param name="isNumber">true：正整数文本（yyyyMMddHHmmssfff，本程序内严格递增），可不加引号写入 SQL；false：Guid 文本</param>
        public static string NewGuid(bool isNumber)
        {
            if (!isNumber) return Guid.NewGuid().ToString();

            lock (locker)
            {
                // 17 digits fit in a long, whose maximum has 19.
                long number = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                // 同一毫秒内或时钟回拨时，在上一次的基础上加 1
                if (number <= lastNumber) number = lastNumber + 1;
                lastNumber = number;
                return number.ToString(CultureInfo.InvariantCulture);
            }
        }
        #endregion
    }
}
