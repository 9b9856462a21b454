/*
 * Returns matching base_wxsf_vip_info records in lstData rather than inheriting that type as the
 * request does.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetIdByMobileJavaResponse
    {
        [DataMember]
        public List<base_wxsf_vip_info> lstData { get; set; }


    }
}
