using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 取品牌计划达成
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetBrandplan_AnalysisResponse
    {
        /// <summary>
        /// 数据列表
        /// </summary>
        [DataMember]
        public List<Brandplan_Analysis> lstData { get; set; }
    }

    /// <summary>
    /// One brand row of plan versus actual. Every amount and rate is a string, so callers parse
    /// before doing arithmetic. Property names are the serialized keys, including
    /// profit_complate_rate as spelled; renaming any of them breaks clients reading the existing
    /// contract.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Brandplan_Analysis
    {
        /// <summary>
        /// 品牌编号
        /// </summary>
        [DataMember]
        public string item_brand { get; set; }
        /// <summary>
        /// 品牌名
        /// </summary>
        [DataMember]
        public string item_brandname { get; set; }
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
