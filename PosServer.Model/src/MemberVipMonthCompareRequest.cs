/*
 * Month comparison query keyed by oper_id and oper_type, both strings.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipMonthCompareRequest
    {
        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public string oper_type { get; set; }
    }
}
