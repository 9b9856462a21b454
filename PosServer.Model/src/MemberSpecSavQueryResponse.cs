/*
 * Returns the special saving balance as a decimal, which is zero if never assigned.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSpecSavQueryResponse
    {
        [DataMember]
        public decimal balance { get; set; }
    }
}
