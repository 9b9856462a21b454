/*
 * Request for member rights, keyed by card_id with an oper_type string.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetRightsRequest
    {
     
       [DataMember]
       public string oper_type { get; set; }
       [DataMember]
       public string card_id { get; set; }
    }
}
