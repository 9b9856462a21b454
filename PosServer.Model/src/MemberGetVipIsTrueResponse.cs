/*
 * Reports the result as the string ls_status, not a boolean.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetVipIsTrueResponse
    {
        [DataMember]
        public string  ls_status{ get; set; }

    }
}
