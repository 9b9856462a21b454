/*
 * Request pairing a bag and a card, both as strings, for a bag sale quantity query.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberBagSaleQtyQueryRequest
    {
        /// <summary>
        /// 礼包编码
        /// </summary>
        [DataMember]
        public string bag_no { get; set; }
        /// <summary>
        /// VIP 卡号
        /// </summary>
        [DataMember]
        public string card_id { get; set; }
        
    }
}
