/*
 * One item line of a detail result, with item code, name, sold quantity and sales amount. Quantity
 * and amount are strings, so their format is set by whoever fills them, and totals must parse them
 * first.
 */
using System;

using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class SoDetail
    {
        /// <summary>
        /// 品号
        /// </summary>
        [DataMember]
        public string item_no { get; set; }



        /// <summary>
        /// 品名
        /// </summary>
        [DataMember]
        public string item_name { get; set; }



        /// <summary>
        /// 销售数量
        /// </summary>
        [DataMember]
        public string real_qty { get; set; }



        /// <summary>
        /// 销售金额
        /// </summary>
        [DataMember]
        public string sub_amt { get; set; }
    }
}
