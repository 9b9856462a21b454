/*
 * Holds only the branch code for a sale-info query, serialized as one data-contract string.
 */
using System;

using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetSaleInfoRequest
    {
        /// <summary>
        /// 门店编码
        /// </summary>
        [DataMember]
        public string branch_no { get; set; }
    }
}
