/*
 * Paged metering query for a card and an operator. pageindex and pagesize are non-nullable ints,
 * so omitted values read as zero.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipMeteringQueryRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public int pageindex { get; set; }

        [DataMember]
        public int pagesize { get; set; }
    }
}
