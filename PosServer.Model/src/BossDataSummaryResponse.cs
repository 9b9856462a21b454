/*
 * Wraps a single AnalyzeTodayModel summary as the Data member of a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossDataSummaryResponse
    {
        /// <summary>
        /// 汇总数据
        /// </summary>
        [DataMember]
        public AnalyzeTodayModel Data { get; set; }
    }
}
