/*
 * Member structure summary rows of base_vip_struct, returned in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipStructResponse
    {
        [DataMember]
        public List<base_vip_struct> lstData { get; set; }
    }
}
