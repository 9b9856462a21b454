/*
 * Returns base_my_vip_info rows in lstData, null if the payload omits the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberMyVipQueryResponse
    {
        [DataMember]
        public List<base_my_vip_info> lstData { get; set; }
    }
}
