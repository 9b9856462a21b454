/*
 * Goal task query keyed by oper_id and oper_type over a from-to span. All four values travel as
 * strings.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSalemanGoalTaskRequest
    {
        [DataMember]
        public string from { get; set; }

        [DataMember]
        public string to { get; set; }

        [DataMember]
        public string oper_type { get; set; }

        [DataMember]
        public string oper_id { get; set; }
    }
}
