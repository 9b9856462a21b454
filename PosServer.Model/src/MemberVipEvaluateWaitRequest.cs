/*
 * Query for evaluations still waiting, filtered by begin_date, end_date, card_id and flow_no, all
 * strings.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipEvaluateWaitRequest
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
