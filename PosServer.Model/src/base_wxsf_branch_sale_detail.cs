/*
 * Data contract for one branch's sales row: a branch number and name followed by eight decimal
 * money and customer figures grouped under the m_, d_ and y_ prefixes.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class base_wxsf_branch_sale_detail
    {
        [DataMember]
        public string branch_no { set; get; }
        /// <summary>
        /// barach_name is the serialized member name exactly as written; renaming the property
        /// changes the name on the wire.
        /// </summary>
        [DataMember]
        public string barach_name { set; get; }
        [DataMember]
        public decimal m_sale_money { set; get; }
        [DataMember]
        public decimal m_sale_money_seq { set; get; }
        [DataMember]
        public decimal m_sale_cust { set; get; }
        [DataMember]
        public decimal sale_cust_seq { set; get; }
        [DataMember]
        public decimal d_sale_money { set; get; }
        [DataMember]
        public decimal d_sale_cust { set; get; }
        [DataMember]
        public decimal y_sale_money { set; get; }
        [DataMember]
        public decimal y_sale_money_seq { set; get; }
    }
}
