using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 取门店计划达成
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetBranchplan_AnalysisRequest
    {
        /// <summary>
        /// 门店编号
        /// </summary>
        [DataMember]
        public string branchno { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [DataMember]
        public string oper_id { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [DataMember]
        public string oper_date { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        [DataMember]
        public string oper_type { get; set; }

    }
}
