/*
 * Item sale summary reply holding ItemStatisticsModel rows, the same row type that the popular and
 * slow-sale item replies use.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetItemSaleSummaryDataResponse
    {
        /// <summary>
        /// 统计数据
        /// </summary>
         [System.Runtime.Serialization.DataMember]
        public List<ItemStatisticsModel> lstData { get; set; }
    }
}
