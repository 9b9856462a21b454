/*
 * Request contract for the branch lookup, sending an operation type and a branch number, both as
 * strings.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //  存储加售（加油卡支付接口对接）
    [DataContract]
    [Serializable]
    public class BranchGetBranchRequest
    {
        [DataMember]
        public string oper_type { set; get; }
        [DataMember]
        public string branch_no { set; get; }

    }
}
