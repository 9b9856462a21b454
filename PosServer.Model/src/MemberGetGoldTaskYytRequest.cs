/*
 * Request filtering by operator id, deduct_type and a from/to range; all are strings, so the range
 * format is not checked here.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetGoldTaskYytRequest
    {
        [DataMember]
        public string oper_id { get; set; }
        [DataMember]
        public string deduct_type { get; set; }
        [DataMember]
        public string from { get; set; }
        [DataMember]
        public string to { get; set; }
    }
}
