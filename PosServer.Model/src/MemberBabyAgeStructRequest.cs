/*
 * Request for a member baby age structure report, filtered by sale_man, a from/to range and
 * m_flag, plus a temp_table name; all are strings that nothing here validates.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberBabyAgeStructRequest
    {
        [DataMember]
        public string sale_man { get;set; }
         [DataMember]
        public string from { get;set; }
         [DataMember]
        public string to { get;set; }
         [DataMember]
        public string m_flag { get;set; }
         [DataMember]
        public string temp_table { get;set; }

    }
}
