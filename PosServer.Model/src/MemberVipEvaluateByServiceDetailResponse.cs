/*
 * Service evaluation detail rows, sharing base_vip_evaluate_detail with the item detail response.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipEvaluateByServiceDetailResponse
    {

        [DataMember]
        public List<base_vip_evaluate_detail> lstData { get; set; }

    }
}
