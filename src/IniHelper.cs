/*
 * Reads and writes ini files by parsing the whole file on every call; nothing is cached, so each
 * read sees the current contents and each write rewrites the entire file. Section names and keys
 * are trimmed and compared without regard to case. GetSection is the one read path and WriteString
 * the one write path, with the typed methods converting on top of them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Avatar
{
    /// <summary>
    /// ini 配置文件读写（默认为程序目录下的 Config.ini，UTF-8）
    /// </summary>
    public static class IniHelper
    {
        #region 读取

        /// <summary>
        /// 读取布尔值，没有该项或无法识别时返回默认值
        /// </summary>
        public static bool GetBoolean(string section, string key, bool defaultValue, string path = null)
        {
            // Accepts true/false in any case or an integer; example: "1" gives true, "0" false,
            // "yes" the default.
            string value = GetString(section, key, null, path);
            bool result;
            if (bool.TryParse(value, out result)) return result;
            int number;
            if (int.TryParse(value, out number)) return number != 0;
            return defaultValue;
        }

        /// <summary>
        /// 读取整数，没有该项或无法识别时返回默认值
        /// </summary>
        public static int GetInt(string section, string key, int defaultValue, string path = null)
        {
            int result;
            if (int.TryParse(GetString(section, key, null, path), out result)) return result;
            return defaultValue;
        }

        /// <summary>
        /// 读取文本，没有该项时返回默认值
        /// </summary>
        private static string GetString(string section, string key, string defaultValue, string path = null)
        {
            string value;
            // A missing section yields an empty dictionary, so the default is returned.
            if (GetSection(section, path).TryGetValue(key.Trim(), out value)) return value;
            return defaultValue;
        }

        /// <summary>
        /// 读取整节：键 = 值（键不区分大小写；没有该节时为空）
        /// </summary>
        public static Dictionary<string, string> GetSection(string section, string path = null)
        {
            Dictionary<string, string> result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string[] lines = ReadLines(path);
            int start = FindSection(lines, section);
            if (start < 0) return result;

            // Reading stops at the next section header.
            for (int i = start + 1; i < lines.Length && !IsSectionLine(lines[i]); i++)
            {
                string key, value;
                // When a key appears twice the first value wins, the same line WriteString would
                // replace.
                if (ParseKeyLine(lines[i], out key, out value) && !result.ContainsKey(key))
                    result.Add(key, value);
            }
            return result;
        }

        #endregion

        #region 写入

        /// <summary>
        /// 写入布尔值
        /// </summary>
        public static void WriteBoolean(string section, string key, bool value, string path = null)
        {
            // bool.ToString writes True or False, which GetBoolean reads back through
            // bool.TryParse.
            WriteString(section, key, value.ToString(), path);
        }

        /// <summary>
        /// 写入整数
        /// </summary>
        public static void WriteInt(string section, string key, int value, string path = null)
        {
            WriteString(section, key, value.ToString(), path);
        }

        /// <summary>
        /// 写入文本：改写已有的项，没有则加到该节末尾，没有该节则在文件末尾新建
        /// </summary>
        private static void WriteString(string section, string key, string value, string path = null)
        {
            List<string> lines = new List<string>(ReadLines(path));
            // A null value is written as an empty value rather than dropping the key.
            string newLine = key.Trim() + "=" + (value ?? "");
            int start = FindSection(lines.ToArray(), section);

            if (start < 0)
            {
                // A blank line separates the new section from earlier content unless the file
                // already ends with one.
                if (lines.Count > 0 && lines[lines.Count - 1].Trim().Length > 0) lines.Add("");
                lines.Add("[" + section.Trim() + "]");
                lines.Add(newLine);
            }
            else
            {
                // 节内最后一个非空行之后插入
                int insertAt = start + 1;
                int i = start + 1;
                for (; i < lines.Count && !IsSectionLine(lines[i]); i++)
                {
                    string k, v;
                    // The first line with the same key is rewritten in place; insertAt -1 tells
                    // the code below not to insert.
                    if (ParseKeyLine(lines[i], out k, out v) && string.Equals(k, key.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = newLine;
                        insertAt = -1;
                        break;
                    }
                    // Trailing blank lines are skipped; example: with [A] at index 0, x=1 at 1, a
                    // blank at 2 and [B] at 3, the new key goes in at index 2.
                    if (lines[i].Trim().Length > 0) insertAt = i + 1;
                }
                if (insertAt >= 0) lines.Insert(insertAt, newLine);
            }

            // Written as UTF-8 without a byte order mark.
            File.WriteAllLines(GetPath(path), lines.ToArray(), new UTF8Encoding(false));
        }

        #endregion

        #region 解析

        private static string GetPath(string path)
        {
            return path ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini");
        }

        private static string[] ReadLines(string path)
        {
            string file = GetPath(path);
            // A missing file reads as no lines, so reads fall back to defaults and the first write
            // creates the file.
            return File.Exists(file) ? File.ReadAllLines(file, Encoding.UTF8) : new string[0];
        }

        private static bool IsSectionLine(string line)
        {
            string text = line.Trim();
            return text.StartsWith("[") && text.EndsWith("]");
        }

        /// <summary>
        /// 节名所在行号，没有时为 -1
        /// </summary>
        private static int FindSection(string[] lines, string section)
        {
            for (int i = 0; i < lines.Length; i++)
            {
                if (!IsSectionLine(lines[i])) continue;
                string text = lines[i].Trim();
                // Brackets are stripped before comparing, so [ Main ] matches Main.
                if (string.Equals(text.Substring(1, text.Length - 2).Trim(), section.Trim(), StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 解析 键=值 行（; 或 # 开头为注释）
        /// </summary>
        private static bool ParseKeyLine(string line, out string key, out string value)
        {
            key = null;
            value = null;
            string text = line.Trim();
            if (text.Length == 0 || text.StartsWith(";") || text.StartsWith("#")) return false;
            int pos = text.IndexOf('=');
            // A line with no = or nothing before it is not a key line; the value is everything
            // after the first =, so a=b=c gives a the value b=c.
            if (pos <= 0) return false;
            key = text.Substring(0, pos).Trim();
            value = text.Substring(pos + 1).Trim();
            return true;
        }

        #endregion
    }
}
