/*
 * Query for evaluations already made, filtered by date span, card and flow number. It has the same
 * members as MemberVipEvaluateWaitRequest.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipEvaluateAlreadyRequest
    {
        [DataMember]
        public string begin_date { get; set; }

        [DataMember]
        public string end_date { get; set; }

        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string flow_no { get; set; }
    }
}
