/*
 * Item evaluation detail query for one card_id and flow_no, shaped like the service detail
 * request.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipEvaluateByItemDetailRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string flow_no { get; set; }
    }
}
