/*
 * Paged request for plus sale records, filtered by branchNo and cardId.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
   public class MemberGetPlusSaleListRequest
    {
        /// <summary>
        /// Wire names equal the property names, so this camel casing is part of the contract.
        /// </summary>
        [DataMember]
        public int pageIndex { get; set; }

        [DataMember]
        public int pageSize { get; set; }

        [DataMember]
        public string branchNo { get; set; }

        [DataMember]
        public string cardId { get; set; }
    }
}
