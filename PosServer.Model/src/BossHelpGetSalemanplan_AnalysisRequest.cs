using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 取促销员计划执行情况
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetSalemanplan_AnalysisRequest
    {
        /// <summary>
        /// 促销员工号（空值表示全部）
        /// </summary>
        [DataMember]
        public string sale_id { get; set; }
        /// <summary>
        /// 操作工号
        /// </summary>
        [DataMember]
        public string oper_id { get; set; }
        /// <summary>
        /// 操作日期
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
