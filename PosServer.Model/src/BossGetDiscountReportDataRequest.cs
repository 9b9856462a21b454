/*
 * Paged request for one branch's discount report, with the page chosen by pageIndex and pageSize.
 */
using System;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetDiscountReportDataRequest
    {
        /// <summary>
        /// 门店编号
        /// </summary>
        public string branchNo { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
