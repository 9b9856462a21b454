/*
 * Returns base_rm_saleman_ranking rows in lstData, null if the payload omits the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetSalemanRankingResponse
    {
        [DataMember]
        public List<base_rm_saleman_ranking> lstData { get; set; }

    }
}
