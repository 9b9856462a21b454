/*
 * Holds the member query parameters: store, operator, a date range, a free search string and
 * oper_type, which chooses the query kind. Every field is a string.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 参数传入类
    /// </summary>
    [DataContract]
    [Serializable]
    public class BossHelpGetVip_QueryRequest
    {
        [DataMember]
        public String branchno { get; set; }
        [DataMember]
        public String oper_id { get; set; }
        /// <summary>
        /// The dates are plain strings, and no format or order between them is enforced here.
        /// </summary>
        [DataMember]
        public String date_fm { get; set; }
        [DataMember]
        public String date_to { get; set; }
        [DataMember]
        public String search { get; set; }
        [DataMember]
        public String oper_type { get; set; } //操作类型： oper_type为1的时候按流失会员查询，oper_type为2的时候按卡券余额查询

    }
}
