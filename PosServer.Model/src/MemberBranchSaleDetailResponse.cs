/*
 * Returns base_wxsf_branch_sale_detail rows in lstData, left null if the payload omits the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberBranchSaleDetailResponse
    {
        [DataMember]
        public List<base_wxsf_branch_sale_detail> lstData { get; set; }
    }
}
