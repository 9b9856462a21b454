/*
 * One gift attached to a plus, as listed in MemberPlusDetailResponse.lstGift.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class PlusGift
    {
        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string gift_type { get; set; }

        /// <summary>
        /// gift_qty and gift_date are ints, as in PlusEntity, whose comments list the gift period
        /// codes.
        /// </summary>
        [DataMember]
        public int gift_qty { get; set; }

        [DataMember]
        public int gift_date { get; set; }

        [DataMember]
        public string plan_type { get; set; }

        [DataMember]
        public string type_memo { get; set; }
    }
}
