/*
 * Sale situation query keyed by card_id, oper_id and oper_type, all strings, with no paging.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipSaleSituationQueryRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public string oper_type { get; set; }
    }
}
