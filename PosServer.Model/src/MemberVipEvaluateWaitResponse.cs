/*
 * Waiting evaluations, returned as base_vip_valuate records in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipEvaluateWaitResponse
    {
        [DataMember]
        public List<base_vip_valuate> lstData { get; set; }
    }
}
