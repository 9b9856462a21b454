/*
 * Evaluation write request holding one base_vip_sale_evaluate master and its
 * base_vip_sale_evaluate_item lines in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipWriteEvaluateRequest
    {
        [DataMember]
        public List<base_vip_sale_evaluate_item> lstData { get; set; }

        [DataMember]
        public base_vip_sale_evaluate master { get; set; }
    }
}
