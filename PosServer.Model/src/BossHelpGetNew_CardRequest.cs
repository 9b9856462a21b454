/*
 * Holds the new-card query parameters: a store number, an operator and a date range, each sent as
 * a plain string.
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
    public class BossHelpGetNew_CardRequest
    {
        [DataMember]
        public String branchno { get; set; }
        [DataMember]
        public String oper_id { get; set; }
        /// <summary>
        /// date_fm and date_to are free strings, and this class enforces no date format.
        /// </summary>
        [DataMember]
        public String date_fm { get; set; }
        [DataMember]
        public String date_to { get; set; }

    }
}
