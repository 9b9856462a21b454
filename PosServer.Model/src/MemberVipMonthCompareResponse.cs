/*
 * Month comparison rows of base_vip_month_comparecs, returned in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipMonthCompareResponse
    {
        [DataMember]
        public List<base_vip_month_comparecs> lstData { get; set; }
    }
}
