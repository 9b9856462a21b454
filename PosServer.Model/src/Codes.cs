namespace PosServer.Model
{
    /// <summary>
    /// These are static readonly, not const, so they are read at run time and cannot be switch case
    /// labels.
    /// </summary>
    public class Codes
    {
        /// <summary>
        /// 成功码
        /// </summary>
        public static readonly int SUCCESS = 1;
        /// <summary>
        /// 失败码
        /// </summary>
        public static readonly int FAILED = 0;
    }
}
