/*
 * Request asking for the type name tied to one card_id.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetTypeNameRequest
    {
     
       [DataMember]
       public string card_id { get; set; }
    }
}
