/*
 * Member structure detail rows typed base_my_vip_info, as in the baby age detail response.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipStructDetailResponse
    {
        [DataMember]
        public List<base_my_vip_info> lstData { get; set; }
    }
}
