/*
 * Request for a baby birthday ranking by operator id, paged through pageindex and pagesize, which
 * are zero if omitted.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberBabybirthdayRankingRequest
    {
        [DataMember]
        public string oper_id { get; set; }
        [DataMember]
        public int pageindex { get; set; }
        [DataMember]
        public int pagesize { get; set; }
    }
}
