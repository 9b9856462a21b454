/*
 * Hands business log lines to DalGLog.WriteLog; the two-argument form joins the shop id or tag and
 * the message with a tab, or writes the tag alone when the message is null or empty.
 */
using PosServer.DAL;

namespace PosServer.BLL
{
    /// <summary>
    /// 业务日志，写入 DalGLog 的日志文件
    /// </summary>
    public static class GLog
    {
        public static void WriteLog(string msg)
        {
            DalGLog.WriteLog(msg);
        }

        /// <summary>
        /// 第一个参数为门店号或标题；第二个参数可以为空
        /// </summary>
        public static void WriteLog(string shopIdOrTag, string msg)
        {
            DalGLog.WriteLog(string.IsNullOrEmpty(msg) ? shopIdOrTag : shopIdOrTag + "\t" + msg);
        }
    }
}
