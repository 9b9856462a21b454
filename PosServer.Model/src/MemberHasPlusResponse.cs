/*
 * Reports has_plus as an int rather than a boolean.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberHasPlusResponse
    {
        [DataMember]
        public int has_plus { get; set; }
    }
}
