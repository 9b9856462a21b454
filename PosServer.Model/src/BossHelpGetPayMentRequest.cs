/*
 * Describes a payment query for a branch and a date range, with the dates and the operator passed
 * as strings that are not parsed.
 */
using System;

using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetPayMentRequest
    {
        [DataMember]
        public string branchno { get; set; }



        [DataMember]
        public string start_date { get; set; }



        /// <summary>
        /// Nothing here checks that end_date falls after start_date.
        /// </summary>
        [DataMember]
        public string end_date { get; set; }



        [DataMember]
        public string operid { get; set; }



        [DataMember]
        public string oper_type { get; set; }
    }
}
