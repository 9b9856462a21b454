/*
 * Defines the request and response for a product purchase, sale and stock query. The request holds
 * a code, a branch code, a whole-day date range, paging, ordering and an operator code. The
 * response returns a list of rows that name a product and a provider, with a stock quantity, a
 * quantity and an amount. Unlike the sale and purchase responses, this response has no Total
 * member, so the overall row count cannot be read from it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetPsiDataRequest
    {
        private string _code;
        [DataMember]
        public string Code { get { return _code; } set { _code = value; } }
        private string _branchCode;
        [DataMember]
        public string BranchCode { get { return _branchCode; } set { _branchCode = value; } }
        private DateTime _startTime = DateTime.MinValue;
        private DateTime _endTime = DateTime.MinValue;
        /// <summary>
        /// HH is the 24-hour clock, so once EndDate is set this string ends in 23:59:59. The ':' in
        /// the pattern is the current culture's time separator rather than a fixed character.
        /// </summary>
        public string StartTime { get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        public string EndTime { get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        [DataMember]
        public DateTime StartDate { get { return _startTime; } set { _startTime = value.Date; } }
        [DataMember]
        public DateTime EndDate { get { return _endTime; } set { _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59); } }
        private int _pageIndex;
        [DataMember]
        public int PageIndex { get { return _pageIndex; } set { _pageIndex = value; } }
        private int _pageSize;
        [DataMember]
        public int PageSize { get { return _pageSize; } set { _pageSize = value; } }
        private string _orderBy;
        [DataMember]
        public string OrderBy { get { return _orderBy; } set { _orderBy = value; } }
        private string _operatorCode;
        [DataMember]
        public string OperatorCode { get { return _operatorCode; } set { _operatorCode = value; } }
    }

    [Serializable]
    [DataContract]
    public class BossGetPsiDataResponse
    {
        /// <summary>
        /// Null until assigned, because no constructor creates the list.
        /// </summary>
        private List<DescisionProductPsiModel> _lstData;

        [DataMember]
        public List<DescisionProductPsiModel> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }

    /// <summary>
    /// 商品进销存
    /// </summary>
    public class DescisionProductPsiModel
    {
        private string _productName;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }
        private string _providerName;
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string ProviderName
        {
            get { return _providerName; }
            set { _providerName = value; }
        }
        private double _stockQty;
        /// <summary>
        /// 库存数量
        /// </summary>
        public double StockQty
        {
            get { return _stockQty; }
            set { _stockQty = value; }
        }
        private double _qty;
        /// <summary>
        /// 数量
        /// </summary>
        public double Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }
        private double _amt;
        /// <summary>
        /// 金额
        /// </summary>
        public double Amt
        {
            get { return _amt; }
            set { _amt = value; }
        }
    }
}
