/*
 * One plus purchase record whose dates, days and amount are all strings, unlike PlusInfo's typed
 * fields.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class PlusSaleitem
    {
        [DataMember]
        public string oper_date { get; set; }

        [DataMember]
        public string valid_days { get; set; }

        [DataMember]
        public string real_amt { get; set; }
        [DataMember]
        public string end_date { get; set; }
    }
}
