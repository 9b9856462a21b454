/*
 * Writes one timestamped line to standard error, with the exception's full text appended when one
 * is given.
 */
using System;

namespace JALVINO.Client
{
    /// <summary>
    /// 连接日志：写到标准错误输出
    /// </summary>
    public static class SocketLogger
    {
        public static void Error(string msg, Exception ex)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + (ex == null ? "" : " " + ex));
        }
    }
}
