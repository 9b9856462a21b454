/*
 * Request for a vip sale ranking, filtered by operator id, begin and end dates, oper_type and
 * card_id, and paged by pageindex and pagesize; the ints default to zero when omitted.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetVipSaleRankingRequest
    {
        [DataMember]
        public string oper_id { get; set; }
        [DataMember]
        public string begin_date { get; set; }
        [DataMember]
        public string end_date { get; set; }
        [DataMember]
        public string oper_type { get; set; }
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public int pageindex { get; set; }
        [DataMember]
        public int pagesize { get; set; }
    }
}
