/*
 * Returns base_wxsf_vip_info records in lstData; the list allows several for one query.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetIdByMobileResponse
    {
        [DataMember]
        public List<base_wxsf_vip_info> lstData { get; set; }


    }
}
