/*
 * Member structure detail query that adds code_id to the sale_man and new_vipdate values of
 * MemberVipStructRequest.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipStructDetailRequest
    {
        [DataMember]
        public string code_id { get; set; }

        [DataMember]
        public string new_vipdate { get; set; }

        [DataMember]
        public string sale_man { get; set; }
    }
}
