/*
 * Returns base_rm_vip_area rows in lstData, null if the payload omits the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetVipClsnoResponse
    {
        [DataMember]
        public List<base_rm_vip_area> lstData { get; set; }

    }
}
