/*
 * Returns the stock summary query result as a list of StockSumQuery rows. Each row carries a stock
 * cost amount and a stock quantity, both as strings rather than numbers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 总部库存汇总查询 返回参数
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetStockSumQueryResponse
    {
        /// <summary>
        /// Defaults to null, not an empty list, until it is assigned.
        /// </summary>
        [DataMember]
        public List<StockSumQuery> lstData { get; set; }
    }

    [Serializable]
    [DataContract]
    public class StockSumQuery
    {
        /// <summary>
        /// 库存金额(成本)
        /// </summary>
        [DataMember]
        public string sum_stock_amt { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        [DataMember]
        public string sum_stock_num { get; set; }
    }
}
