/*
 * Request carrying just the card_id to check.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetVipIsTrueRequest
    {
        [DataMember]
        public string card_id { get; set; }

    }
}
