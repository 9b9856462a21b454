/*
 * Returns base_wxsf_branch_saleinfo rows in lstData, left null if the payload omits the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberBranchSaleCompletionRateResponse
    {
        [DataMember]
        public List<base_wxsf_branch_saleinfo> lstData { get; set; }
    }
}
