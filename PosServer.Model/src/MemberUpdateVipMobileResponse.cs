/*
 * Outcome of the mobile update, returned as the string update_flag.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberUpdateVipMobileResponse
    {
        [DataMember]
        public string update_flag { get; set; }
    }
}
