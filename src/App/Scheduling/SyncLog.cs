/*
 * Records sync activity in a SQLite file under the app data directory and reads it back for the
 * log viewer. Every public method takes one static lock and opens its own connection through
 * OpenConnection, which creates the directory and runs the oN() command first. Every public method
 * also swallows all exceptions, so logging cannot interrupt a sync. AppendLog writes one row and
 * then prunes the table. LogRun turns a RunReport into one summary row plus one row per item.
 * SyncLogEntry carries a row back to the UI, and its TimeLocal formats the stored UTC time for
 * display.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using App.Resources;
using Microsoft.Data.Sqlite;
using Zennovio.Core;

namespace App.Scheduling
{
    /// <summary>
    /// 同步日志库（SQLite，位于应用数据目录）。
    /// 线程安全（lock）；所有异常被吞掉——日志失败绝不能崩溃同步主流程。
    /// </summary>
    public static class SyncLog
    {
        /// <summary>Prune keeps at most MaxRows rows, none older than RetentionDays.</summary>
        private const int MaxRows = 5000;
        /// <summary>
        /// Serializes access to the database file across threads. Prune runs under this lock
        /// because its only caller, AppendLog, already holds it.
        /// </summary>
        private static readonly object SyncRoot = new object();
        /// <summary>
        /// Age limit for Prune: rows stamped earlier than now minus 90 days are deleted. For
        /// example, a write on day 100 removes rows from before day 10.
        /// </summary>
        private const int RetentionDays = 90;

        /// <summary>日志库文件路径。</summary>
        public static string DatabasePath
        {
            // Recomputed on every access from ConfigStore.AppDataDirectory rather than cached.
            get { return Path.Combine(ConfigStore.AppDataDirectory, LazyStringTable.oM()); }
        }

        /// <summary>
        /// The caller owns the returned open connection and must dispose it. Each operation opens
        /// and closes its own connection, and the directory is created first so the file can be
        /// opened in it.
        /// </summary>
        private static SqliteConnection OpenConnection()
        {
            Directory.CreateDirectory(ConfigStore.AppDataDirectory);
            var connection = new SqliteConnection(LazyStringTable.om() + DatabasePath);
            connection.Open();

            // The oN() command runs on every open, before the caller's own command, so whatever it
            // prepares is in place for each operation.
            using (var command = connection.CreateCommand())
            {
                command.CommandText = LazyStringTable.oN();
                command.ExecuteNonQuery();
            }

            return connection;
        }

        /// <summary>写入一条日志。永远不抛异常。</summary>
        public static void AppendLog(string taskName, string action, string relPath, string level, string detail)
        {
            lock (SyncRoot)
            {
                try
                {
                    using (var connection = OpenConnection())
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = LazyStringTable.on();
                        // Time is stored as UTC text in the ON() format. Query and Prune format
                        // their bounds with the same pattern, so stored values and filter values
                        // share one text form.
                        command.Parameters.AddWithValue(LazyStringTable.oO(), DateTime.UtcNow.ToString(LazyStringTable.ON()));
                        // Null arguments become empty strings and a null level becomes the OZ()
                        // default, so no column is stored as null. Query relies on this when it
                        // reads every column with GetString.
                        command.Parameters.AddWithValue(LazyStringTable.oo(), taskName ?? string.Empty);
                        command.Parameters.AddWithValue(LazyStringTable.oP(), action ?? string.Empty);
                        command.Parameters.AddWithValue(LazyStringTable.op(), relPath ?? string.Empty);
                        command.Parameters.AddWithValue(LazyStringTable.oQ(), level ?? LazyStringTable.OZ());
                        command.Parameters.AddWithValue(LazyStringTable.oq(), detail ?? string.Empty);
                        command.ExecuteNonQuery();
                    }

                    // Prune runs after each successful insert, inside the same lock, so the row
                    // cap is enforced at write time. If the insert throws, control jumps to the
                    // catch and the prune is skipped.
                    Prune();
                }
                catch
                {
                    // 日志写失败静默。
                }
            }
        }

        /// <summary>把一次运行报告写入日志（汇总 + 每条明细）。</summary>
        public static void LogRun(SyncTask task, RunReport report)
        {
            // A null task or report writes nothing.
            if (task == null || report == null) return;

            // A blank name falls back to the task Id, so every row gets a non-empty task label.
            // For example, a task named "  " logs under its Id.
            var name = string.IsNullOrWhiteSpace(task.Name) ? task.Id : task.Name;
            var outcome = report.Outcome.ToString();
            var body = string.Format(LazyStringTable.oR(), outcome, report.SuccessCount, report.SkipCount, report.ConflictCount, report.FailCount);
            // The summary row uses the Oz() level when any item failed or conflicted. Otherwise it
            // uses OZ(), the same default AppendLog applies.
            AppendLog(name, LazyStringTable.@or(), LazyStringTable.oS(), report.FailCount > 0 || report.ConflictCount > 0 ? LazyStringTable.Oz() : LazyStringTable.OZ(), body);

            // Each item becomes its own row, so a report with 3 items writes 4 rows. Each
            // AppendLog call reopens the database and prunes again.
            foreach (var item in report.Items)
            {
                var level = item.Ok ? LazyStringTable.OZ() : LazyStringTable.Oz();
                var rel = item.Path ?? LazyStringTable.oS();
                var detailText = item.Message ?? string.Empty;
                AppendLog(name, item.Kind.ToString(), rel, level, detailText);
            }
        }

        /// <summary>查询日志（可按时间/任务/级别/关键词过滤、数量上限）。</summary>
        public static List<SyncLogEntry> Query(DateTime? fromUtc, DateTime? toUtc, string taskName, string level, string keyword, int limit)
        {
            var list = new List<SyncLogEntry>();
            // A zero or negative limit falls back to 200 rows.
            if (limit <= 0) limit = 200;

            lock (SyncRoot)
            {
                try
                {
                    // When no log file exists yet, an empty list is returned without opening a
                    // connection.
                    if (!File.Exists(DatabasePath))
                        return list;

                    using (var connection = OpenConnection())
                    using (var command = connection.CreateCommand())
                    {
                        // The SQL is assembled from fixed fragments, and only values go through
                        // parameters. Each active filter appends one clause and adds one
                        // parameter.
                        var sql = LazyStringTable.os();
                        if (fromUtc.HasValue)
                        {
                            sql += LazyStringTable.oT();
                            command.Parameters.AddWithValue(LazyStringTable.ot(), fromUtc.Value.ToString(LazyStringTable.ON()));
                        }
                        if (toUtc.HasValue)
                        {
                            sql += LazyStringTable.oU();
                            command.Parameters.AddWithValue(LazyStringTable.ou(), toUtc.Value.ToString(LazyStringTable.ON()));
                        }
                        if (!string.IsNullOrWhiteSpace(taskName))
                        {
                            sql += LazyStringTable.oV();
                            // Task name and level are trimmed before matching, and the level is
                            // also uppercased. For example, " info " is sent as "INFO".
                            command.Parameters.AddWithValue(LazyStringTable.oo(), taskName.Trim());
                        }
                        if (!string.IsNullOrWhiteSpace(level))
                        {
                            sql += LazyStringTable.ov();
                            command.Parameters.AddWithValue(LazyStringTable.oQ(), level.Trim().ToUpperInvariant());
                        }
                        if (!string.IsNullOrWhiteSpace(keyword))
                        {
                            sql += LazyStringTable.oW();
                            // The trimmed keyword is wrapped with oX() on both sides before it is
                            // bound.
                            command.Parameters.AddWithValue(LazyStringTable.ow(), LazyStringTable.oX() + keyword.Trim() + LazyStringTable.oX());
                        }
                        // The ox() fragment always comes last and uses the limit parameter bound
                        // on the next line.
                        sql += LazyStringTable.ox();
                        command.Parameters.AddWithValue(LazyStringTable.oY(), limit);
                        command.CommandText = sql;

                        using (var reader = command.ExecuteReader())
                        {
                            // Columns are read by position 0 to 6, so the select list from os()
                            // must keep the order id, time, task, action, path, level, detail.
                            while (reader.Read())
                            {
                                DateTime ts;
                                // Unparseable times become MinValue rather than dropping the row.
                                // The stored text is UTC, so it is read back with a UTC kind and
                                // TimeLocal converts it to local time.
                                if (!DateTime.TryParse(reader.GetString(1), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out ts))
                                {
                                    ts = DateTime.MinValue;
                                }

                                list.Add(new SyncLogEntry
                                {
                                    Id = reader.GetInt64(0),
                                    TsUtc = ts,
                                    TaskName = reader.GetString(2),
                                    Action = reader.GetString(3),
                                    RelPath = reader.GetString(4),
                                    Level = reader.GetString(5),
                                    Detail = reader.GetString(6),
                                });
                            }
                        }
                    }
                }
                catch
                {
                    // 查询失败：返回已有部分（通常为空）。
                }
            }

            // After an error, the rows already read before the failure are still returned.
            return list;
        }

        /// <summary>日志里出现过的任务名去重列表（供过滤下拉框）。</summary>
        public static List<string> GetTaskNames()
        {
            var list = new List<string>();
            lock (SyncRoot)
            {
                try
                {
                    if (!File.Exists(DatabasePath))
                        return list;

                    using (var connection = OpenConnection())
                    using (var command = connection.CreateCommand())
                    {
                        // Column 0 of each row from oy() is read as a string. A missing file or
                        // any error yields an empty or partial list.
                        command.CommandText = LazyStringTable.oy();
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read()) list.Add(reader.GetString(0));
                        }
                    }
                }
                catch
                {
                    // 吞掉
                }
            }

            return list;
        }

        /// <summary>清空日志表。</summary>
        public static void ClearLog()
        {
            lock (SyncRoot)
            {
                try
                {
                    // With no file present, ClearLog returns at once, so clearing never creates a
                    // database.
                    if (!File.Exists(DatabasePath))
                        return;

                    using (var connection = OpenConnection())
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = LazyStringTable.oZ();
                        command.ExecuteNonQuery();
                    }
                }
                catch
                {
                    // 吞掉
                }
            }
        }

        /// <summary>清理：按数量上限（总量>上限时丢弃最旧）+ 按天数（90 天外删除）。</summary>
        private static void Prune()
        {
            // Runs inside AppendLog's lock but opens its own second connection. Errors are
            // swallowed here as well, so a failed prune never reports the insert as failed.
            try
            {
                using (var connection = OpenConnection())
                using (var command = connection.CreateCommand())
                {
                    // 先按总量裁超出部分（只保留最新的 5000 条）。
                    command.CommandText = LazyStringTable.oz();
                    // The count cap runs before the age cut. For example, with 5,003 rows the
                    // first statement removes the 3 oldest before dates are checked.
                    command.Parameters.AddWithValue(LazyStringTable.PA(), MaxRows);
                    command.ExecuteNonQuery();

                    // 再按保留天数裁。
                    command.CommandText = LazyStringTable.Pa();
                    // The cutoff is now minus 90 days, written in the same ON() UTC text format as
                    // stored rows. The command is reused, so the parameter added for the first
                    // statement is still attached here.
                    command.Parameters.AddWithValue(LazyStringTable.PB(), DateTime.UtcNow.AddDays(-RetentionDays).ToString(LazyStringTable.ON()));
                    command.ExecuteNonQuery();
                }
            }
            catch
            {
                // 吞掉
            }
        }
    }
}

namespace Zennovio.Core
{
    using global::App.Resources;

    /// <summary>一条日志记录（UI 列表绑定用）。</summary>
    public sealed class SyncLogEntry
    {
        /// <summary>日志行 Id（递增）。</summary>
        public long Id { get; set; }

        /// <summary>记录时间。界面上显示为本地时间。</summary>
        public DateTime TsUtc { get; set; }

        /// <summary>任务名。</summary>
        public string TaskName { get; set; }

        /// <summary>动作。</summary>
        public string Action { get; set; }

        /// <summary>相对路径。</summary>
        public string RelPath { get; set; }

        /// <summary>级别。</summary>
        public string Level { get; set; }

        /// <summary>详情。</summary>
        public string Detail { get; set; }

        /// <summary>本地时间字符串（界面用）。</summary>
        public string TimeLocal
        {
            get
            {
                // Only UTC values are converted. Other kinds are formatted unchanged, including
                // the Unspecified MinValue that Query uses for unparseable times.
                var local = TsUtc.Kind == DateTimeKind.Utc ? TsUtc.ToLocalTime() : TsUtc;
                return local.ToString(LazyStringTable.Pb());
            }
        }
    }
}
