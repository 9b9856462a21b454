/*
 * Returns a long Total and a list of per-date rows; each AnalyzeItemDetail pairs a date with a
 * quantity, an actual sales amount and an original-price amount.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossAnalyzeItemSummaryModelResponse
    {
        /// <summary>
        /// 总页数
        /// </summary>
        [DataMember]
        public long Total { get; set; }
        /// <summary>
        /// 实结明细数据
        /// </summary>
        [DataMember]
        public List<AnalyzeItemDetail> lstData { get; set; }
    }

    /// <summary>
    /// Marked DataContract only, without Serializable; Date, Qty, Amt and GrossAmt are its four
    /// contract members.
    /// </summary>
    [DataContract]
    public class AnalyzeItemDetail
    {
        /// <summary>
        /// 日期
        /// </summary>
        [DataMember]
        public DateTime Date { get; set; }
        /// <summary>
        /// 营业数量
        /// </summary>
        [DataMember]
        public double Qty { get; set; }
        /// <summary>
        /// 营业额(实际销售总额)
        /// </summary>
        [DataMember]
        public double Amt { get; set; }
        /// <summary>
        /// 原价总额
        /// </summary>

        [DataMember]
        public double GrossAmt { get; set; }
    }
}
