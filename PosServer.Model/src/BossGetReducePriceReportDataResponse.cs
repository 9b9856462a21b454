/*
 * Paged price reduction reply: Total gives the total count and lstData the rows, each with a sheet
 * number, original price and discounted amount.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetReducePriceReportDataResponse
    {
        /// <summary>
        /// 总数
        /// </summary>
        public int Total { get; set; }
        public List<ReducePriceModel> lstData { get; set; }
    }

    public class ReducePriceModel
    {
        public int Total { get; set; }
        public string SheetNo { get; set; }
        public decimal OriginalPrice { get; set; }
        public decimal DiscountedAmount { get; set; }
    }
}
