/*
 * Paged special saving list request for one card. pageindex and pagesize are plain ints, so
 * omitted values arrive as zero.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSpecSavRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public int pageindex { get; set; }

        [DataMember]
        public int pagesize { get; set; }
    }
}
