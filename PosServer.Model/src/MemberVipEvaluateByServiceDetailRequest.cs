/*
 * Service evaluation detail query, with the same members as MemberVipEvaluateByItemDetailRequest.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipEvaluateByServiceDetailRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string flow_no { get; set; }
    }
}
