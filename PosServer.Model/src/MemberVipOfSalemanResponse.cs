/*
 * Response pairing a talk_update string with base_vip_in_saleman records in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipOfSalemanResponse
    {
        [DataMember]
        public string talk_update { get; set; }

        [DataMember]
        public List<base_vip_in_saleman> lstData { get; set; }

    }
}
