/*
 * Returns base_vip_sale_ranking rows in lstData, null if the payload omits the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetVipSaleRankingResponse
    {
        [DataMember]
        public List<base_vip_sale_ranking> lstData { get; set; }


    }
}
