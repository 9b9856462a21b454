/*
 * Defines the request and response for a paged purchase query, plus the row type
 * DescisionPurGrossDetail. That row pairs a purchase time with a quantity, an amount and a gross
 * amount, and the purchase-batch response also returns it. The request normalizes its date range
 * to whole days through its setters. Row and response values are stored exactly as assigned, with
 * no calculation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetPurDataRequest
    {
        private string _code;
        [DataMember]
        public string Code { get { return _code; } set { _code = value; } }
        private string _branchCode;
        [DataMember]
        public string BranchCode { get { return _branchCode; } set { _branchCode = value; } }
        /// <summary>
        /// Both bounds default to DateTime.MinValue. If only EndDate is set, StartTime yields the
        /// formatted minimum value, so the range reaches back to the earliest representable time.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;
        private DateTime _endTime = DateTime.MinValue;
        public string StartTime { get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        public string EndTime { get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        [DataMember]
        public DateTime StartDate { get { return _startTime; } set { _startTime = value.Date; } }
        /// <summary>
        /// The EndDate setter rebuilds the value from year, month and day alone, so a UTC input
        /// comes back with Kind Unspecified. StartDate's value.Date keeps the input's Kind.
        /// </summary>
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
    public class BossGetPurDataResponse
    {
        private long _total;
        private List<DescisionPurGrossDetail> _lstData;

        [DataMember]
        public long Total
        {
            get { return _total; }
            set { _total = value; }
        }
        [DataMember]
        public List<DescisionPurGrossDetail> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }

    /// <summary>
    /// 进货数据
    /// </summary>
    public class DescisionPurGrossDetail
    {
        /// <summary>
        /// GrossAmt is stored as given; nothing here derives it from Amt or Qty.
        /// </summary>
        private DateTime _purTime;
        /// <summary>
        /// 进货时间
        /// </summary>
        public DateTime PurTime
        {
            get { return _purTime; }
            set { _purTime = value; }
        }
        private double _qty;
        /// <summary>
        /// 进货数量
        /// </summary>
        public double Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }
        private double _amt;
        /// <summary>
        /// 进货金额
        /// </summary>
        public double Amt
        {
            get { return _amt; }
            set { _amt = value; }
        }

        private double _grossAmt;
        /// <summary>
        /// 毛利额
        /// </summary>
        public double GrossAmt
        {
            get { return _grossAmt; }
            set { _grossAmt = value; }
        }
    }
}
