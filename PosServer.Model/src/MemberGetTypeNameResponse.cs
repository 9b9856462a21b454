/*
 * Returns a single type_name string for the requested card.
 */
using System;
using System.Runtime.Serialization;
using PosServer.Model;
namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetTypeNameResponse
    {

        [DataMember]
        public string type_name { get; set; }
        
    }
}
