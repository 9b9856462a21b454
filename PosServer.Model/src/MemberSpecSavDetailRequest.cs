/*
 * Detail query for one special saving flow, keyed by an integer flow_id.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSpecSavDetailRequest
    {
        [DataMember]
        public int flow_id { get; set; }
    }
}
