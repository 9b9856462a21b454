/*
 * Same today and branch_nolist inputs as the other branch rate requests, here for sale completion
 * rates.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
   public class MemberBranchSaleCompletionRateRequest
    {
        [DataMember]
        public string today { get; set; }
        [DataMember]
        public string branch_nolist { get; set; }
    }
}
