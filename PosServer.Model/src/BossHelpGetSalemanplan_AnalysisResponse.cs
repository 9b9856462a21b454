using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 取促销员计划执行情况
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetSalemanplan_AnalysisResponse
    {
        /// <summary>
        /// 数据列表
        /// </summary>
        [DataMember]
        public List<Salemanplan_Analysis> lstData { get; set; }
    }
    /// <summary>
    /// One promoter row. Unlike the brand, store and staff rows, it has no display-name member,
    /// only sale_id. It adds unfinish_amt, unfinish_profit and the two _avg members. All eleven
    /// values are strings; member names, profit_complate_rate included, are the serialized keys.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Salemanplan_Analysis
    {
        /// <summary>
        /// 促销员编号
        /// </summary>
        [DataMember]
        public string sale_id { get; set; }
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
        /// <summary>
        /// 未完成金额
        /// </summary>
        [DataMember]
        public string unfinish_amt { get; set; }
        /// <summary>
        /// 未完成利润
        /// </summary>
        [DataMember]
        public string unfinish_profit { get; set; }
        /// <summary>
        /// 本月日均完成金额
        /// </summary>
        [DataMember]
        public string unfinishamt_avg { get; set; }
        /// <summary>
        /// 本月日均完成利润
        /// </summary>
        [DataMember]
        public string unfinishprofit_avg { get; set; }
    }
}
