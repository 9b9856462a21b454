/*
 * Returns custom tags as base_vip_custom_tag rows in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetVipTagResponse
    {
        [DataMember]
        public List<base_vip_custom_tag> lstData { get; set; }

    }
}
