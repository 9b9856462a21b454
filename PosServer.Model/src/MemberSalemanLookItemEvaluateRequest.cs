/*
 * Item evaluation query filtered by begin_date, end_date, card_id, flow_no and oper_id. It has the
 * same members as MemberSalemanLookSerEvaluateRequest.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSalemanLookItemEvaluateRequest
    {
        [DataMember]
        public string begin_date { get; set; }

        [DataMember]
        public string end_date { get; set; }

        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string flow_no { get; set; }

        [DataMember]
        public string oper_id { get; set; }

    }
}
