/*
 * Course query for an operator and a card over a begin_date to end_date span, with oper_type
 * alongside. All five values are strings, so the date format rests with the caller.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipCourseRequest
    {
        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public string begin_date { get; set; }

        [DataMember]
        public string end_date { get; set; }

        [DataMember]
        public string oper_type { get; set; }

        [DataMember]
        public string card_id { get; set; }
    }
}
