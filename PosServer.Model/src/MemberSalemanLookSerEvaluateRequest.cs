/*
 * Service evaluation query with the same five string filters as the item variant, so one payload
 * shape fits both.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSalemanLookSerEvaluateRequest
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
