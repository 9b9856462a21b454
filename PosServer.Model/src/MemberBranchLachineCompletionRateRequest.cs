/*
 * Request for branch completion rates on a given day, with the branches passed as one
 * branch_nolist string.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
   public class MemberBranchLachineCompletionRateRequest
    {
        [DataMember]
        public string   today { get; set; }
        [DataMember]
        public string branch_nolist { get; set; }
    }
}
