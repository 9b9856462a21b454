/*
 * Response wrapping base_saleman_award records in lstData for the award query.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSalemanAwardQueryResponse
    {

        [DataMember]
        public List<base_saleman_award> lstData { get; set; }
    }
}
