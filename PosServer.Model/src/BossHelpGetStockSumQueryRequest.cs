/*
 * Carries the filter values for a headquarters stock summary query as a data contract, with every
 * filter held as a string. Each DataMember property is serialized under its exact property name.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 总部库存汇总查询 请求参数
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetStockSumQueryRequest
    {
        /// <summary>
        /// Renaming any of these properties changes the serialized member name and so breaks the
        /// wire contract.
        /// </summary>
        [DataMember]
        public string keyword { get; set; }
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string operid { get; set; }
        [DataMember]
        public string Price_grant { get; set; }
        [DataMember]
        public string item_clsno { get; set; }
        [DataMember]
        public string item_brand { get; set; }
        [DataMember]
        public string main_supcust { get; set; }
    }
}
