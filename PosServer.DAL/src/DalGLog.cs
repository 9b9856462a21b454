/*
 * Appends timestamped lines to daily text files in a Log folder under the application base
 * directory. There is one writer for each log kind (error, debug, update, push), each with its own
 * file name prefix. All four share one static lock, so writes from threads in this process never
 * interleave, even across different files. Every failure inside a write is caught and dropped, so
 * logging does not throw into the caller, and a lost line leaves no trace.
 */
using System;
using System.IO;

namespace PosServer.DAL
{
    public class DalGLog
    {
        /// <summary>
        /// Shared by all four writers; it serializes threads within this process only, not other
        /// processes writing the same file.
        /// </summary>
        private static object _lock_log = new object();
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="strLog">日志</param>
        public static void WriteLog(string strLog)
        {
            // Null or empty text returns before any folder or file work, so no bare timestamp line
            // is ever written.
            if (string.IsNullOrEmpty(strLog))
            {
                return;
            }

            FileStream fs = null;
            StreamWriter writer = null;
            lock (_lock_log)
            {
                try
                {
                    // The folder path is ApplicationBase followed directly by "Log"; the Format
                    // call only inserts that literal.
                    string strFolderPath = string.Format(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "{0}", "Log");
                    if (!Directory.Exists(strFolderPath))
                    {
                        Directory.CreateDirectory(strFolderPath);
                    }
                    // One file per day, named from the local clock's yyyyMMdd stamp, so entries
                    // written after midnight go to a new file.
                    string strFile = string.Format(@"{0}\ProErrLog{1}.txt", strFolderPath, DateTime.Now.ToString("yyyyMMdd"));
                    if (File.Exists(strFile))
                    {
                        // Any attribute set other than exactly Normal, such as ReadOnly or
                        // Archive, is reset, so a file marked read-only can still be opened for
                        // append.
                        if (File.GetAttributes(strFile) != FileAttributes.Normal)
                        {
                            File.SetAttributes(strFile, FileAttributes.Normal);
                        }
                    }
                    // Append mode creates the file when it is absent and otherwise writes after
                    // its current end.
                    fs = new FileStream(strFile, FileMode.Append, FileAccess.Write);
                    writer = new StreamWriter(fs);
                    // Each entry is local time down to milliseconds, a tab, then the text.
                    writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + strLog);
                    writer.Close();
                    fs.Close();
                }
                catch
                {
                    // Closes whatever was opened before the failure; closing the writer also
                    // closes the stream beneath it.
                    if (writer != null)
                    {
                        writer.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as WriteLog, writing to the day's ProDebugLog file instead.
        /// </summary>
        public static void WriteDebugLog(string strLog)
        {
            if (string.IsNullOrEmpty(strLog))
            {
                return;
            }

            FileStream fs = null;
            StreamWriter writer = null;
            lock (_lock_log)
            {
                try
                {
                    string strFolderPath = string.Format(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "{0}", "Log");
                    if (!Directory.Exists(strFolderPath))
                    {
                        Directory.CreateDirectory(strFolderPath);
                    }
                    string strFile = string.Format(@"{0}\ProDebugLog{1}.txt", strFolderPath, DateTime.Now.ToString("yyyyMMdd"));
                    if (File.Exists(strFile))
                    {
                        if (File.GetAttributes(strFile) != FileAttributes.Normal)
                        {
                            File.SetAttributes(strFile, FileAttributes.Normal);
                        }
                    }
                    fs = new FileStream(strFile, FileMode.Append, FileAccess.Write);
                    writer = new StreamWriter(fs);
                    writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + strLog);
                    writer.Close();
                    fs.Close();
                }
                catch
                {
                    if (writer != null)
                    {
                        writer.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for UpdLog files, without the folder check, so the Log folder must already
        /// exist; otherwise opening the stream throws and the catch discards the entry.
        /// </summary>
        public static void WriteUpdLog(string strLog)
        {
            if (string.IsNullOrEmpty(strLog))
            {
                return;
            }

            FileStream fs = null;
            StreamWriter writer = null;
            lock (_lock_log)
            {
                try
                {
                    string strFolderPath = string.Format(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "{0}", "Log");
                    string strFile = string.Format(@"{0}\UpdLog{1}.txt", strFolderPath, DateTime.Now.ToString("yyyyMMdd"));
                    if (File.Exists(strFile))
                    {
                        if (File.GetAttributes(strFile) != FileAttributes.Normal)
                        {
                            File.SetAttributes(strFile, FileAttributes.Normal);
                        }
                    }
                    fs = new FileStream(strFile, FileMode.Append, FileAccess.Write);
                    writer = new StreamWriter(fs);
                    writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + strLog);
                    writer.Close();
                    fs.Close();
                }
                catch
                {
                    if (writer != null)
                    {
                        writer.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// As WriteUpdLog, for PushLog files, and likewise depending on an existing Log folder.
        /// </summary>
        public static void WritePushLog(string strLog)
        {
            if (string.IsNullOrEmpty(strLog))
            {
                return;
            }

            FileStream fs = null;
            StreamWriter writer = null;
            lock (_lock_log)
            {
                try
                {
                    string strFolderPath = string.Format(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "{0}", "Log");
                    string strFile = string.Format(@"{0}\PushLog{1}.txt", strFolderPath, DateTime.Now.ToString("yyyyMMdd"));
                    if (File.Exists(strFile))
                    {
                        if (File.GetAttributes(strFile) != FileAttributes.Normal)
                        {
                            File.SetAttributes(strFile, FileAttributes.Normal);
                        }
                    }
                    fs = new FileStream(strFile, FileMode.Append, FileAccess.Write);
                    writer = new StreamWriter(fs);
                    writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + strLog);
                    writer.Close();
                    fs.Close();
                }
                catch
                {
                    if (writer != null)
                    {
                        writer.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }


    }
}
