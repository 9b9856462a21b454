/*
 * Holds the inputs of a category plan analysis query as data-contract members; every field, the
 * business date included, is sent and received as plain text.
 */
using System;

using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetItemclsplan_AnalysisRequest
    {
        /// <summary>
        /// 品类编码
        /// </summary>
        [DataMember]
        public string item_clsno { get; set; }



        /// <summary>
        /// 员工号
        /// </summary>
        [DataMember]
        public string oper_id { get; set; }



        /// <summary>
        ///业务日期
        /// </summary>
        [DataMember]
        public string oper_date { get; set; }



        /// <summary>
        /// oper_type takes any string or null, since no set of allowed values is checked here.
        /// </summary>
        [DataMember]
        public string oper_type { get; set; }
    }
}
