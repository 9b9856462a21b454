/*
 * Sale situation rows of base_vip_sale_cls, returned in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipSaleSituationQueryResponse
    {
        [DataMember]
        public List<base_vip_sale_cls> lstData { get; set; }
    }
}
