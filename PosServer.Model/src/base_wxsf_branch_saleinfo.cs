/*
 * Data contract of eight decimal sales figures, pairing money totals with obj counterparts and
 * yield rates under the m_, y_, d_ and yd_ prefixes; as value types, unset fields serialize as
 * zero.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class base_wxsf_branch_saleinfo
    {
        [DataMember]
        public decimal m_saleobj_yieldrate { set; get; }
        [DataMember]
        public decimal y_saleobj_yieldrate { set; get; }
        [DataMember]
        public decimal d_sale_money { set; get; }
        [DataMember]
        public decimal yd_sale_money { set; get; }
        [DataMember]
        public decimal m_sale_money { set; get; }
        [DataMember]
        public decimal m_saleobj_money { set; get; }
        [DataMember]
        public decimal y_sale_money { set; get; }
        [DataMember]
        public decimal y_saleobj_money { set; get; }
    }
}
