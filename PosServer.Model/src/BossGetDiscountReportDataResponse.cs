/*
 * Paged discount report reply: Total on the response carries the total count, and lstData holds
 * the rows, each with a sheet number, amounts and a discount rate.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetDiscountReportDataResponse
    {
        /// <summary>
        /// 总数
        /// </summary>
        public int Total { get; set; }
        public List<DiscountReportModel> lstData { get; set; }
    }

    public class DiscountReportModel
    {
        public int Total { get; set; }
        public string SheetNo { get; set; }
        public decimal DiscountedAmount { get; set; }
        public decimal Amount { get; set; }
        public decimal DiscountRate { get; set; }
    }
}
