/*
 * Request for a saleman ranking over a from/to range, with a sel string as the remaining selector.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetSalemanRankingRequest
    {
        [DataMember]
        public string from { get; set; }
        [DataMember]
        public string to { get; set; }
        [DataMember]
        public string sel { get; set; }
    }
}
