/*
 * Static logging in which concurrent callers are serialized by one lock and every failure is
 * swallowed, so callers never see an exception.
 */
using System;
using System.IO;

namespace Raldeza.Renvovio.RbFreqStandMeasure.Tools
{
    /// <summary>
    /// 日志：每次写一行（时间、类名、内容），追加到程序目录下 log/当天日期.log
    /// </summary>
    public class LogHelper
    {
        private static readonly object logLock = new object();

        public static void WriteErrorLog(Type type, string msg)
        {
            try
            {
                lock (logLock)
                {
                    string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                    // Creates the log folder if it is absent and leaves an existing one as it is.
                    Directory.CreateDirectory(dir);
                    string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + (type == null ? "" : type.Name) + "] " + msg;
                    // The file name uses the date at write time, so a new file starts after
                    // midnight.
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // 写日志失败不影响检测流程
            }
        }
    }
}
