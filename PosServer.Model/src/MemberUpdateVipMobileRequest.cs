/*
 * Asks to set the mobile number of the member with card_id.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberUpdateVipMobileRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string mobile { get; set; }
    }
}
