/*
 * Returns payment rows as AnalyzeJournalAccountModel items, each a payment mode type, a mode name
 * and a double amount.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossGetSaleFlowDataResponse
    {
        /// <summary>
        /// 实结明细数据
        /// </summary>
        [DataMember]
        public List<AnalyzeJournalAccountModel> lstData { get; set; }
    }
}
