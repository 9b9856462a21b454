using System;

using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// table电子流水表
    /// </summary>
    [Serializable]
    [DataContract]
    public class RprecPayflow
    {
        /// <summary>
        /// 供应商编码
        /// </summary>
        [DataMember]
        public string supcust_no { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        [DataMember]
        public string sup_name { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        [DataMember]
        public string voucher_no { get; set; }
        /// <summary>
        /// 单据金额
        /// </summary>
        [DataMember]
        public string sheet_amt { get; set; }
        /// <summary>
        /// 应付金额
        /// </summary>
        [DataMember]
        public string should_amt { get; set; }
        /// <summary>
        /// 应付金额2
        /// </summary>
        [DataMember]
        public string should_amt2 { get; set; }
        /// <summary>
        /// 已付金额
        /// </summary>
        [DataMember]
        public string already_amt { get; set; }
        /// <summary>
        /// 已付金额2
        /// </summary>
        [DataMember]
        public string already_amt2 { get; set; }
        /// <summary>
        /// 未付金额
        /// </summary>
        [DataMember]
        public string no_amt { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        [DataMember]
        public string branch_no { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        [DataMember]
        public string branch_name { get; set; }
        /// <summary>
        /// 业务日期
        /// </summary>
        [DataMember]
        public string oper_date { get; set; }
        /// <summary>
        /// 会计日期
        /// </summary>
        [DataMember]
        public string acc_date { get; set; }
        /// <summary>
        /// 促销时间段
        /// </summary>
        [DataMember]
        public string other1 { get; set; }
    }
}
