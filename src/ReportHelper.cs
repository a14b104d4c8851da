/*
 * Prints a receipt as plain text. GetReportText fills the default template with the receipt's main
 * row and detail rows, and PrintReport splits the result into lines and draws them page by page in
 * one monospaced font, either to the printer or in a preview window. Once the preview is closed or
 * the document is printed, the receipt's print counter is raised and the list form is rebound.
 * Placeholders are [field] names looked up among the columns of both tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace Avatar
{
    /// <summary>
    /// 打印帮助类：用默认模板打印单据
    /// </summary>
    public static class ReportHelper
    {
        #region 打印
        /// <summary>
        /// 打印或预览（ALLHelper.IsPreview）单据 ReceiptMain.Id，然后记录打印次数并刷新开单记录
        /// </summary>
        public static void PrintReport()
        {
            string text = GetReportText();
            // A null result means there is no default template, which GetReportText has already
            // reported, so nothing is printed or counted.
            if (text == null) return;

            try
            {
                string[] lines = text.Replace("\r\n", "\n").Split('\n');
                int next = 0;
                Font font = null;

                using (PrintDocument doc = new PrintDocument())
                {
                    doc.DocumentName = "收据";
                    // The preview draws the pages again when printed from its window, so each run
                    // starts at the first line.
                    doc.BeginPrint += (s, e) => next = 0;
                    doc.PrintPage += (s, e) =>
                    {
                        // The font is chosen once, on the first page, from that page's graphics
                        // and margin width. It is then reused for every later page and for
                        // reprints from the preview.
                        if (font == null) font = GetFont(e.Graphics, lines, e.MarginBounds.Width);
                        float lineHeight = font.GetHeight(e.Graphics);
                        float y = e.MarginBounds.Top;
                        // At least one line goes on every page, so printing always ends.
                        do
                        {
                            e.Graphics.DrawString(lines[next], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += lineHeight;
                            // The loop stops when the next line would cross the bottom margin.
                            // With 1000 units between the margins and 20-unit lines, each page
                            // holds 50 lines.
                            next++;
                        }
                        while (next < lines.Length && y + lineHeight <= e.MarginBounds.Bottom);
                        // Lines that remain ask for another page, which raises PrintPage again
                        // with next where it stopped.
                        e.HasMorePages = next < lines.Length;
                    };

                    if (ALLHelper.IsPreview)
                    {
                        using (PrintPreviewDialog dlg = new PrintPreviewDialog())
                        {
                            dlg.Document = doc;
                            dlg.Size = Screen.PrimaryScreen.WorkingArea.Size;
                            dlg.WindowState = FormWindowState.Maximized;
                            dlg.ShowDialog();
                        }
                    }
                    else
                    {
                        doc.Print();
                    }
                }
                // The font outlives the handlers, so it is disposed only once the document is done
                // with it.
                if (font != null) font.Dispose();

                // This also runs after a preview is closed, so a preview is counted as well.
                AddPrintCount();
                FrmList.Instance.BindReceiptMain();
            }
            catch (Exception ex)
            {
                // Any failure in printing, counting or rebinding is shown as an error message
                // instead of being thrown.
                MT.Error("ReportHelper.PrintReport: \n" + ex.Message);
            }
        }

        /// <summary>
        /// 打印字体：等宽中文字体（没有时用系统等宽字体），最宽的一行放不下时缩小字号
        /// </summary>
        private static Font GetFont(Graphics g, string[] lines, float width)
        {
            const float size = 10F;
            Font font = new Font("WenQuanYi Micro Hei Mono", size);
            // When the family is not installed, GDI+ substitutes another one and Name differs, so
            // the generic monospace family is used instead.
            if (font.Name != "WenQuanYi Micro Hei Mono")
            {
                font.Dispose();
                font = new Font(FontFamily.GenericMonospace, size);
            }

            float widest = 0;
            foreach (string line in lines)
            {
                widest = Math.Max(widest, g.MeasureString(line, font).Width);
            }
            if (widest <= width) return font;

            // The size scales by the ratio of the widths: a widest line of 600 in a width of 500
            // gives 10 × 500 / 600, about 8.3 points.
            Font smaller = new Font(font.FontFamily, size * width / widest);
            font.Dispose();
            return smaller;
        }

        /// <summary>
        /// 打印次数加 1，记录最后打印人和时间
        /// </summary>
        private static void AddPrintCount()
        {
            var sql = new StringBuilder();
            sql.Append(" update tb_ReceiptMain                           ");
            // IfNull makes the first print of a row with a NULL count store 1.
            sql.Append(" set    PrintCount    = IfNull(PrintCount,0) + 1, ");
            sql.Append("        PrintLastMan  = @PrintLastMan,            ");
            sql.Append("        PrintLastTime = @PrintLastTime            ");
            sql.Append(" where  Id            = @Id                       ");
            DBHelper.Update(sql,
                            new SqliteParameter("@PrintLastMan", CurrentUser.Username),
                            new SqliteParameter("@PrintLastTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                            new SqliteParameter("@Id", ReceiptMain.Id));
        }
        #endregion

        #region 填充模板
        /// <summary>
        /// 用单据 ReceiptMain.Id 填充默认模板；没有默认模板时提示并返回 null
        /// </summary>
        public static string GetReportText()
        {
            //1 默认模板
            var sql = new StringBuilder();
            sql.Append(" select Content           ");
            sql.Append(" from   tb_Template       ");
            sql.Append(" where  IsDefault = @IsDefault ");
            string template;
            // IsDefault is compared with the text True. When several templates match, only the
            // first returned row is used.
            using (DataTable dt = DBHelper.GetDataTable(sql, new SqliteParameter("@IsDefault", "True")))
            {
                if (dt.Rows.Count == 0)
                {
                    MT.Error("没有默认的打印模板，请先在打印按钮的下拉菜单中选择一个模板！");
                    return null;
                }
                template = dt.Rows[0]["Content"].ToString();
            }

            //2 单据主记录、明细
            sql.Clear();
            sql.Append(" select *              ");
            sql.Append(" from   tb_ReceiptMain ");
            sql.Append(" where  Id = @Id       ");
            DataTable dtMain = DBHelper.GetDataTable(sql, new SqliteParameter("@Id", ReceiptMain.Id));

            sql.Clear();
            sql.Append(" select *                ");
            sql.Append(" from   tb_ReceiptDetail ");
            sql.Append(" where  Id = @Id         ");
            sql.Append(" order  by [Index]       ");
            DataTable dtDetail = DBHelper.GetDataTable(sql, new SqliteParameter("@Id", ReceiptMain.Id));

            // Without a main row, main fields print as empty text instead of failing.
            DataRow main = dtMain.Rows.Count > 0 ? dtMain.Rows[0] : null;

            //3 填充：含明细字段的行按明细行数重复
            var result = new List<string>();
            foreach (string line in template.Replace("\r\n", "\n").Split('\n'))
            {
                // A line with a detail-only field is repeated once per detail row. "[GoodsName]
                // [Num]" with three rows gives three lines, and with no rows the line disappears.
                if (IsDetailLine(line, dtMain, dtDetail))
                {
                    foreach (DataRow detail in dtDetail.Rows)
                    {
                        result.Add(FillLine(line, dtMain, main, dtDetail, detail));
                    }
                }
                else
                {
                    result.Add(FillLine(line, dtMain, main, null, null));
                }
            }
            // Lines are joined with CRLF, which PrintReport normalizes and splits again.
            return string.Join("\r\n", result);
        }

        /// <summary>
        /// [字段名] 占位符
        /// </summary>
        private static readonly Regex Placeholder = new Regex(@"\[(\w+)\]");

        /// <summary>
        /// 该行是否含有明细表（不属于主表）的字段
        /// </summary>
        private static bool IsDetailLine(string line, DataTable dtMain, DataTable dtDetail)
        {
            foreach (Match m in Placeholder.Matches(line))
            {
                string field = m.Groups[1].Value;
                // Fields found in both tables, such as Id, count as main fields and do not make a
                // line repeat.
                if (dtDetail.Columns.Contains(field) && !dtMain.Columns.Contains(field)) return true;
            }
            return false;
        }

        /// <summary>
        /// 填充一行：明细字段取明细行的值，主表字段取主记录的值，其它占位符保持不变
        /// </summary>
        private static string FillLine(string line, DataTable dtMain, DataRow main, DataTable dtDetail, DataRow detail)
        {
            return Placeholder.Replace(line, m =>
            {
                string field = m.Groups[1].Value;
                if (detail != null && dtDetail.Columns.Contains(field) && !dtMain.Columns.Contains(field))
                    return FormatValue(detail[field]);
                if (dtMain.Columns.Contains(field))
                    return main == null ? "" : FormatValue(main[field]);
                // Names found in neither table stay as written, brackets included.
                return m.Value;
            });
        }

        /// <summary>
        /// 值转文本：日期 yyyy-MM-dd HH:mm:ss，空值为空文本
        /// </summary>
        private static string FormatValue(object value)
        {
            if (value == null || Convert.IsDBNull(value)) return "";
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            return value.ToString();
        }
        #endregion
    }
}
