/*
 * Data contract for a voucher bag order, linking a shop, an openid and a card id to a bag and an
 * order number, with cost, price, amount, payment and state fields. Money values use decimal,
 * while payflag, paymode and state are plain ints whose codes are not defined here.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class base_voucher_bag_order
    {
        [DataMember]
        public string shopid { get; set; }
        [DataMember]
        public string openid { get; set; }
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public long bag_info_id { get; set; }
        [DataMember]
        public string bag_no { get; set; }
        [DataMember]
        public string orderno { get; set; }
        [DataMember]
        public decimal total_cost { get; set; }
        [DataMember]
        public decimal bag_price { get; set; }
        [DataMember]
        public int total_amt { get; set; }
        [DataMember]
        public int payflag { get; set; }
        [DataMember]
        public int paymode { get; set; }
        [DataMember]
        public string request_data { get; set; }
        [DataMember]
        public int state { get; set; }
        [DataMember]
        public string orderman { get; set; }
        [DataMember]
        public string ordertel { get; set; }
        [DataMember]
        public string memo { get; set; }
        /// <summary>
        /// operdate is a string, so no date format is enforced.
        /// </summary>
        [DataMember]
        public string operdate { get; set; }
    }
}
