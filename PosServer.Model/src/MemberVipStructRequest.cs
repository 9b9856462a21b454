/*
 * Member structure query keyed by sale_man and new_vipdate, both strings.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipStructRequest
    {
        [DataMember]
        public string sale_man { get; set; }

        [DataMember]
        public string new_vipdate { get; set; }
    }
}
