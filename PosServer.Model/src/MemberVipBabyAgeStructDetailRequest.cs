/*
 * Detail query for baby age structure, passing temp_table, cond_type and sale_man, all strings.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipBabyAgeStructDetailRequest
    {
        [DataMember]
        public string temp_table { get; set; }

        [DataMember]
        public string cond_type { get; set; }

        [DataMember]
        public string sale_man { get; set; }
    }
}
