using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 取员工计划执行情况
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetOperplan_AnalysisResponse
    {
        /// <summary>
        /// 数据列表
        /// </summary>
        [DataMember]
        public List<Operplan_Analysis> lstData { get; set; }
    }

    /// <summary>
    /// One staff row keyed by order_man, with the same eight-member shape as the brand and store
    /// rows. Values are strings, not numbers; an unset member deserializes as null rather than
    /// zero. Member names, profit_complate_rate included, are the wire keys.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Operplan_Analysis
    {
        /// <summary>
        /// 货管员编号
        /// </summary>
        [DataMember]
        public string order_man { get; set; }
        /// <summary>
        /// 货管员姓名
        /// </summary>
        [DataMember]
        public string order_manname { get; set; }
        /// <summary>
        /// 目标金额
        /// </summary>
        [DataMember]
        public string target_amt { get; set; }
        /// <summary>
        /// 实际完成金额
        /// </summary>
        [DataMember]
        public string sale_amt { get; set; }
        /// <summary>
        /// 目标完成率
        /// </summary>
        [DataMember]
        public string sale_complete_rate { get; set; }
        /// <summary>
        /// 目标利润
        /// </summary>
        [DataMember]
        public string target_profit { get; set; }
        /// <summary>
        /// 实际完成利润
        /// </summary>
        [DataMember]
        public string profit_amt { get; set; }
        /// <summary>
        /// 利润完成率
        /// </summary>
        [DataMember]
        public string profit_complate_rate { get; set; }
    }
}
