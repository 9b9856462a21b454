/*
 * Response contract for the branch lookup, returning its rows as a list of base_t_branch_info
 * records.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //存储加售（加油卡支付接口对接）
    [DataContract]
    [Serializable]
    public class BranchGetBranchResponse
    {
        [DataMember]
        public List<base_t_branch_info> lstData { set; get; }
    }
}
