/*
 * Wraps a SQLite database file kept beside the executable. Each public call opens its own
 * connection through Open, runs one command and disposes the connection. Open first builds the
 * database from Schema.sql when the file is missing. GetDataTable turns a reader into a DataTable
 * with its own column typing, and Update returns the affected row count. Insert runs a whole batch
 * in one transaction and turns any failure into a message and a false result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace Avatar
{
    /// <summary>
    /// 数据库操作：程序目录下的 SQLite 数据库 Avatar.db
    /// </summary>
    public static class DBHelper
    {
        #region 数据库文件

        /// <summary>
        /// 数据库文件
        /// </summary>
        private static string DbFile
        {
            // BaseDirectory ties the file to the program folder rather than the working directory,
            // so starting the program from elsewhere finds the same database.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Avatar.db"); }
        }

        /// <summary>
        /// 建库脚本
        /// </summary>
        private static string SchemaFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql"); }
        }

        /// <summary>
        /// 打开一个新连接；数据库文件不存在时先按 Schema.sql 建库
        /// </summary>
        private static SqliteConnection Open()
        {
            // The check runs on every open, so deleting the file makes the next call rebuild it
            // from Schema.sql.
            if (!File.Exists(DbFile)) CreateDatabase();

            SqliteConnection conn = new SqliteConnection(ConnectionString());
            conn.Open();
            return conn;
        }

        private static string ConnectionString()
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = DbFile;
            return builder.ToString();
        }

        /// <summary>
        /// 按 Schema.sql 建库并写入初始数据；失败时删除未建完的文件
        /// </summary>
        private static void CreateDatabase()
        {
            // The script is read before any connection exists, so a missing Schema.sql throws
            // before an empty database file is created.
            string schema = File.ReadAllText(SchemaFile, Encoding.UTF8);
            try
            {
                using (SqliteConnection conn = new SqliteConnection(ConnectionString()))
                {
                    conn.Open();
                    using (SqliteTransaction tran = conn.BeginTransaction())
                    using (SqliteCommand cmd = new SqliteCommand(schema, conn, tran))
                    {
                        // The whole script is one command text and may hold many statements; the
                        // transaction makes them take effect together.
                        cmd.ExecuteNonQuery();
                        tran.Commit();
                    }
                }
            }
            catch
            {
                // Deleting the half-built file makes the next Open attempt creation again instead
                // of using it; the rethrow passes the original error on.
                File.Delete(DbFile);
                throw;
            }
        }

        private static SqliteCommand NewCommand(SqliteConnection conn, StringBuilder sql, SqliteParameter[] parameters)
        {
            SqliteCommand cmd = new SqliteCommand(sql.ToString(), conn);
            // A null array, which a caller can pass explicitly to the params argument, adds
            // nothing.
            if (parameters != null) cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        #endregion

        #region 查询

        /// <summary>
        /// 查询，返回结果表
        /// </summary>
        public static DataTable GetDataTable(StringBuilder sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = NewCommand(conn, sql, parameters))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                // 无声明类型的列（如 Sum(...)）取首行的类型：首行是整数时，后面行的小数要按 Double 建列才不被取整
                // 类型须在读行之前取：读完最后一行后，无声明类型的列只答 Object
                var types = new List<Type>();
                for (int i = 0; i < reader.FieldCount; i++) types.Add(reader.GetFieldType(i));
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rows.Add(values);
                }
                DataTable dt = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    Type type = types[i];
                    // Example: a Sum column whose first row is 3 reports Int64; if a later row
                    // holds 2.5, the column is built as Double so the 2.5 keeps its fraction.
                    if (type == typeof(long) && rows.Exists(r => r[i] is double)) type = typeof(double);
                    // 重名的列（如 Id）与 Fill 一样依次命名为 Id1、Id2
                    string name = reader.GetName(i);
                    // Trace: three columns all named Id become Id, Id1 and Id2, since the suffix
                    // is always appended to the reader's original name.
                    for (int n = 1; dt.Columns.Contains(name); n++) name = reader.GetName(i) + n;
                    dt.Columns.Add(name, type);
                }
                foreach (object[] values in rows) dt.Rows.Add(values);
                return dt;
            }
        }

        #endregion

        #region 更新

        /// <summary>
        /// 执行更新语句，返回受影响的行数
        /// </summary>
        public static int Update(StringBuilder sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = NewCommand(conn, sql, parameters))
            {
                // The result is whatever ExecuteNonQuery reports for the whole statement text.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在一个事务中执行整批语句；任一句失败则全部回滚，提示原因并返回 false
        /// </summary>
        public static bool Insert(StringBuilder sql)
        {
            try
            {
                using (SqliteConnection conn = Open())
                using (SqliteTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        using (SqliteCommand cmd = new SqliteCommand(sql.ToString(), conn, tran))
                        {
                            // Every statement in sql runs in this one call under tran, and none of
                            // them takes parameters.
                            cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                        return true;
                    }
                    catch
                    {
                        // 个别错误时 SQLite 已自行回滚，再回滚会报错，此处忽略
                        try { tran.Rollback(); } catch { }
                        // The rethrow reaches the outer catch, so a failed batch still ends in a
                        // false result.
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, including one from Open or from building the schema:
                // the message is prefixed and passed to MT.Error, and the caller receives false
                // rather than an exception.
                MT.Error("保存失败：\n" + ex.Message);
                return false;
            }
        }

        #endregion
    }
}
