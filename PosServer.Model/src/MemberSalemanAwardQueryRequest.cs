/*
 * Award query for one operator between from and to. The bounds are plain strings, so the model
 * enforces no date format.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSalemanAwardQueryRequest
    {
        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public string from { get; set; }

        [DataMember]
        public string to { get; set; }
    }
}
