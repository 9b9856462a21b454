using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 取品牌计划达成
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetBrandplan_AnalysisRequest
    {
        /// <summary>
        /// 品牌编号
        /// </summary>
        [DataMember]
        public string brand_no { get; set; }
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
