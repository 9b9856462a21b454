/*
 * Request for branch sale detail on one day, with branch numbers packed into a single string.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberBranchSaleDetailRequest
    {
        [DataMember]
        public string today { get; set; }
        [DataMember]
        public string branch_nolist { get; set; }
    }
}
