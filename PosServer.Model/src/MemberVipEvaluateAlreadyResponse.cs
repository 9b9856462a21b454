/*
 * Already-made evaluations, typed base_vip_valuate like the elements of the waiting list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipEvaluateAlreadyResponse
    {
        [DataMember]
        public List<base_vip_valuate> lstData { get; set; }
    }
}
