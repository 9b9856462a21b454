/*
 * Request for a paged plus list, filtered by branch, plus name and card id; pageIndex and pageSize
 * are ints that stay zero when omitted, while string filters stay null.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetPlusListRequest
    {

        [DataMember]
        public int pageIndex { get; set; }
        [DataMember]
        public int pageSize { get; set; }
        //
        // 摘要:
        //     分店代码
        [DataMember]
        public string branchNo { get; set; }
        //
        // 摘要:
        //     活动名称
        [DataMember]
        public string plusName { get; set; }

        [DataMember]
        public string cardId { get; set; }
    }
}
