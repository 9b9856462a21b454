/*
 * Returns base_wxsf_branch_vipobj rows in lstData, null if the payload omits the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberBranchLachineCompletionRateResponse
    {
        [DataMember]
        public List<base_wxsf_branch_vipobj> lstData { get; set; }
    }
}
