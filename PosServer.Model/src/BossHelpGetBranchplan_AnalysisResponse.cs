using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 取门店计划
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetBranchplan_AnalysisResponse
    {
        /// <summary>
        /// 数据列表
        /// </summary>
        [DataMember]
        public List<Branchplan_Analysis> lstData { get; set; }
    }

    /// <summary>
    /// One store row. Its key is branch_no, while the request's filter is branchno; these are
    /// separate wire keys and must stay spelled as they are. Amounts and rates travel as strings,
    /// so parse them before comparing or summing.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Branchplan_Analysis
    {
        /// <summary>
        /// 门店编号
        /// </summary>
        [DataMember]
        public string branch_no { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        [DataMember]
        public string branch_name { get; set; }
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
