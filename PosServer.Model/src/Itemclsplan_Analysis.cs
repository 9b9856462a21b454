using System;

using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Targets, actuals and rates all travel as strings. Parse them before comparing or totalling,
    /// because text order puts "10" before "9". Handle null or empty values before conversion.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Itemclsplan_Analysis
    {
        /// <summary>
        /// 品类编码
        /// </summary>
        [DataMember]
        public string item_clsno { get; set; }



        /// <summary>
        /// 品类名称
        /// </summary>
        [DataMember]
        public string item_clsname { get; set; }



        /// <summary>
        /// 销售目标
        /// </summary>
        [DataMember]
        public string target_amt { get; set; }



        /// <summary>
        /// 销售实绩
        /// </summary>
        [DataMember]
        public string sale_amt { get; set; }



        /// <summary>
        /// 销售完成率
        /// </summary>
        [DataMember]
        public string sale_complete_rate { get; set; }



        /// <summary>
        /// 利润目标
        /// </summary>
        [DataMember]
        public string target_profit { get; set; }



        /// <summary>
        /// 利润实绩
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
