/*
 * Request contract for an item discount query: header fields give a type, branch, flow number and
 * vip number, and list carries the sale lines as SynthesizeSpecInfo rows.
 * ItemDiscountQueryResponse returns lines in this same row type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
   public class ItemDiscountQueryRequest
    {
          [DataMember]
        public string As_Type { get; set; }
        [DataMember]
        public string As_BranchNo { get; set; }
        [DataMember]
        public string As_FlowNo { get; set; }
        [DataMember]
        public string As_VipNo { get; set; }
        [DataMember]
        public List<SynthesizeSpecInfo> list { get; set; }
        /// <summary>
        /// Plain bool, so it is false whenever the sender omits it.
        /// </summary>
        [DataMember]
        public bool  is_promotet { get; set; }
    }
    [Serializable]
    [DataContract]
    public class SynthesizeSpecInfo
    {
        [DataMember]
        public string com_no { get; set; }
        [DataMember]
        public string flow_no { get; set; }
        [DataMember]
        public int flow_id { get; set; }
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string Item_no { get; set; }
        /// <summary>
        /// Money and quantity fields are decimal, so values such as 9.90 stay exact; sale_money is
        /// set on its own, and nothing here derives it from sale_price and sale_qnty.
        /// </summary>
        [DataMember]
        public decimal source_price { get; set; }
        [DataMember]
        public decimal sale_price { get; set; }
        [DataMember]
        public decimal sale_qnty { get; set; }
        [DataMember]
        public decimal sale_money { get; set; }
        [DataMember]
        public string sell_way { get; set; }
        [DataMember]
        public string spec_flag { get; set; }
        [DataMember]
        public string plan_no { get; set; }
        [DataMember]
        public string item_barcode { get; set; }
    }

}
