/*
 * Item evaluation detail rows of base_vip_evaluate_detail, the same type the service detail
 * response uses.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipEvaluateByItemDetailResponse
    {
        [DataMember]
        public List<base_vip_evaluate_detail> lstData { get; set; }
    }
}
