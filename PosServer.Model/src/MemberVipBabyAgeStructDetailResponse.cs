/*
 * Baby age structure detail rows, typed base_my_vip_info as in MemberVipStructDetailResponse.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipBabyAgeStructDetailResponse
    {
        [DataMember]
        public List<base_my_vip_info> lstData { get; set; }
    }
}
