/*
 * Sale detail rows of base_vip_sale_detail, returned in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipSaleDetailQueryResponse
    {
        [DataMember]
        public List<base_vip_sale_detail> lstData { get; set; }
    }
}
