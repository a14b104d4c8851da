/*
 * Issues receipt numbers made of today's date and a four-digit serial, and checks whether a number
 * is already stored. Both methods query tb_ReceiptMain with parameters, and GetReceiptNo takes the
 * next serial from the largest number matching today.
 */
using System;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;

namespace Avatar
{
    /// <summary>
    /// 单据编号帮助类：编号 = 日期 yyyyMMdd + 4 位流水号，如 201811230001
    /// </summary>
    public static class ReceiptNoHelper
    {
        #region 新单据编号
        /// <summary>
        /// 新单据编号：今天已有编号中最大流水号加 1，今天没有时为 0001
        /// </summary>
        public static string GetReceiptNo()
        {
            string today = DateTime.Now.ToString("yyyyMMdd");

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" select max(ReceiptNo)    ");
            sbSql.Append(" from   tb_ReceiptMain    ");
            // 只取“今天的日期 + 4 位数字”格式的编号
            sbSql.Append(" where  ReceiptNo glob @Pattern ");

            // max() over no rows gives one NULL row, so a day without receipts starts at 0001.
            // Otherwise the largest number, such as 201811230007, loses its eight date digits and
            // gives 8, which returns 201811230008.
            int serial = 1;
            // Every match has the same length and date prefix, so the largest text is also the
            // largest serial.
            using (DataTable dt = DBHelper.GetDataTable(sbSql, new SqliteParameter("@Pattern", today + "[0-9][0-9][0-9][0-9]")))
            {
                if (dt.Rows.Count > 0 && !Convert.IsDBNull(dt.Rows[0][0]))
                {
                    serial = Convert.ToInt32(dt.Rows[0][0].ToString().Substring(8)) + 1;
                }
            }

            return today + serial.ToString("0000");
        }
        #endregion

        #region 编号是否已存在
        /// <summary>
        /// 单据编号是否已被其他单据使用
        /// </summary>
        public static bool ExistsReceiptNo(string receiptNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" select count(*)          ");
            sbSql.Append(" from   tb_ReceiptMain    ");
            sbSql.Append(" where  ReceiptNo = @ReceiptNo ");

            using (DataTable dt = DBHelper.GetDataTable(sbSql, new SqliteParameter("@ReceiptNo", receiptNo ?? "")))
            {
                return dt.Rows.Count > 0 && Convert.ToInt64(dt.Rows[0][0]) > 0;
            }
        }
        #endregion
    }
}
