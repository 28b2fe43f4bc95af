/*
 * Application log and SQL profiler. Write/Append/Alert/Add/WriteException add lines to
 * Logs/HelperLib.log under the application's base folder (the bool adds a time stamp). Profile
 * keeps SQL text, row counts and errors in memory while SQLProfilerEnabled is on; ReadSql and
 * Read return them as HTML for the support page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;

namespace HelperLib.Logging
{
    public static class Logger
    {
        private static readonly object fileLock = new object();
        private static readonly List<string> profile = new List<string>();

        public static bool SQLProfilerEnabled { get; set; }

        private static string LogFile
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs"), "HelperLib.log"); }
        }

        #region Log file

        public static void Write(string message)
        {
            Write(message, false);
        }

        public static void Write(string message, bool timeStamp)
        {
            WriteLine(string.Empty, message, timeStamp);
        }

        public static void Append(string message)
        {
            Append(message, false);
        }

        public static void Append(string message, bool timeStamp)
        {
            WriteLine("  ", message, timeStamp);
        }

        public static void Add(string message)
        {
            Append(message, false);
        }

        public static void Alert(string message)
        {
            Alert(message, false);
        }

        public static void Alert(string message, bool timeStamp)
        {
            WriteLine("ALERT: ", message, timeStamp);
        }

        public static void WriteException(Exception ex)
        {
            WriteException(ex, false);
        }

        public static void WriteException(Exception ex, bool timeStamp)
        {
            WriteLine("ERROR: ", ex == null ? string.Empty : ex.ToString(), timeStamp);
        }

        /// <summary>
        /// The log file as HTML ("" when there is none).
        /// </summary>
        public static string Read()
        {
            string text;
            lock (fileLock)
            {
                if (!File.Exists(LogFile))
                    return string.Empty;
                text = File.ReadAllText(LogFile);
            }
            return HttpUtility.HtmlEncode(text).Replace("\r\n", "\n").Replace("\n", "<br />\n");
        }

        private static void WriteLine(string prefix, string message, bool timeStamp)
        {
            string line = (timeStamp ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " : string.Empty) + prefix + message + Environment.NewLine;
            lock (fileLock)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, line);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }

        #endregion

        #region SQL profiler

        /// <summary>
        /// Records a statement (with its parameters) while profiling is on.
        /// </summary>
        public static void Profile(string sql)
        {
            AddProfile(DateTime.Now.ToString("HH:mm:ss.fff") + " " + sql);
        }

        /// <summary>
        /// Records the outcome of the last statement: rows or tables read, rows affected (-99 = no result).
        /// </summary>
        public static void Profile(int rows)
        {
            AddProfile("-- result: " + rows);
        }

        public static void Profile(Exception ex)
        {
            AddProfile("-- error: " + (ex == null ? string.Empty : ex.Message));
        }

        private static void AddProfile(string line)
        {
            if (!SQLProfilerEnabled)
                return;
            lock (profile)
            {
                profile.Add(line);
            }
        }

        /// <summary>
        /// The profiled lines as HTML, one per line ("" when none).
        /// </summary>
        public static string ReadSql()
        {
            StringBuilder sb = new StringBuilder();
            lock (profile)
            {
                foreach (string line in profile)
                    sb.Append(HttpUtility.HtmlEncode(line)).Append("<br />\n");
            }
            return sb.ToString();
        }

        public static void ClearProfiler()
        {
            lock (profile)
            {
                profile.Clear();
            }
        }

        #endregion
    }
}
