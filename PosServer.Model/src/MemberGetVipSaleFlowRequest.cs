/*
 * Request for one card's sale flow between begin_date and end_date, paged by pageindex and
 * pagesize; dates stay unparsed strings here.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetVipSaleFlowRequest
    {
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public string begin_date { get; set; }
        [DataMember]
        public string end_date { get; set; }
        [DataMember]
        public int pageindex { get; set; }
        [DataMember]
        public int pagesize { get; set; }
    }
}
