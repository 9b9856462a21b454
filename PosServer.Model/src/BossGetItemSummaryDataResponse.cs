/*
 * Returns a long Total and a page of AnalyzeItemDetail rows, typed as IList rather than the List
 * used by the other item summary response.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossGetItemSummaryDataResponse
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
        public IList<AnalyzeItemDetail> lstData { get; set; }
    }
}
