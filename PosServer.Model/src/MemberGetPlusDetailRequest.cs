/*
 * Request for one plus detail, identified by plus_no together with a card_id.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetPlusDetailRequest
    {
        [DataMember]
        public string plus_no { get; set; }

        [DataMember]
        public string card_id { get; set; }
    }
}
