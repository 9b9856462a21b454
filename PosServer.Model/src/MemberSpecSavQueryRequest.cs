/*
 * Balance query for the special saving of one card_id.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSpecSavQueryRequest
    {
        [DataMember]
        public string card_id { get; set; }
    }
}
