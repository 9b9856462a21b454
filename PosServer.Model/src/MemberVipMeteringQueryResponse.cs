/*
 * Response wrapping base_vip_metering records in lstData for the metering query.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipMeteringQueryResponse
    {
        [DataMember]
        public List<base_vip_metering> lstData { get; set; }
    }
}
