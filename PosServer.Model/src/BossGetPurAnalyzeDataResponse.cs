/*
 * Returns a long Total and a list of AnalyzePurDetail rows, each a provider number, a provider
 * name and a double purchase amount.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossGetPurAnalyzeDataResponse
    {
        /// <summary>
        /// 总页数
        /// </summary>
        [DataMember]
        public long Total { get; set; }
        /// <summary>
        /// 实结明细数据
        /// </summary>
        [DataMember]
        public List<AnalyzePurDetail> lstData { get; set; }
    }
}
