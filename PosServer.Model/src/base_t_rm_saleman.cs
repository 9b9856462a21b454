/*
 * Six string members, each a DataMember, so serializers that honor DataContract use these exact
 * snake-case names; Serializable also allows binary serialization.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 营业员信息
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_t_rm_saleman
    {
        [DataMember]
        public string sale_id { get; set; }
        [DataMember]
        public string sale_name { get; set; }
        [DataMember]
        public string sale_status { get; set; }
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string branch_name { get; set; }
        [DataMember]
        public string mobile { get; set; }
    }
}
