/*
 * Defines the request and response for a business-overview query. The response wraps one
 * MonitorBusinessDataModel, which inherits the sheet count and the retail, difference, receive,
 * pay, business and VIP figures from BasicMonitorBusinessDataModel. It adds a list of
 * per-time-slot retail amounts for a chart. ReMonitorBusinessDataModel shares the same inherited
 * figures but holds its chart data as an untyped object. The request uses the same whole-day date
 * range, paging and ordering members as the other Boss requests.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [System.Serializable]
    [DataContract]
    public class BossMonitorBusinessDataModelRequest
    {
        private string _code;
        [DataMember]
        public string Code{ get { return _code; } set { _code = value; } }
        private string _branchCode;
        [DataMember]
        public string BranchCode { get { return _branchCode; } set { _branchCode = value; } }
        private System.DateTime _startTime = System.DateTime.MinValue;
        private System.DateTime _endTime = System.DateTime.MinValue;
        public string StartTime { get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        public string EndTime { get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        [DataMember]
        public System.DateTime StartDate { get { return _startTime; } set { _startTime = value.Date; } }
        [DataMember]
        public System.DateTime EndDate { get { return _endTime; } set { _endTime = new System.DateTime(value.Year,value.Month,value.Day,23,59,59); } }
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

    [System.Serializable]
    [DataContract]
    public class BossMonitorBusinessDataModelResponse
    {
        private MonitorBusinessDataModel _data;
        
        [DataMember]
        public MonitorBusinessDataModel Data
        {
            get{ return _data;}
            set { _data = value;}
        }
    }

    public class BasicMonitorBusinessDataModel
    {
        /// <summary>
        /// The count and the rate are decimal while the amounts are double, so any arithmetic that
        /// mixes them needs an explicit cast. The class derives no value from another, so DiffRate
        /// is only what a caller assigns.
        /// </summary>
        private decimal _cusSheetNum;
        public decimal CusSheetNum { get { return _cusSheetNum; } set { _cusSheetNum = value; } }
        private double _retailAmt;
        public double RetailAmt { get { return _retailAmt; } set { _retailAmt = value; } }
        private double _diffAmt;
        public double DiffAmt { get { return _diffAmt; } set { _diffAmt = value; } }
        private decimal _diffRate;
        public decimal DiffRate { get { return _diffRate; } set { _diffRate = value; } }
        private double _receiveAmt;
        public double ReceiveAmt { get { return _receiveAmt; } set { _receiveAmt = value; } }
        private double _payAmt;
        public double PayAmt { get { return _payAmt; } set { _payAmt = value; } }
        private double _businessAmt;
        public double BusinessAmt { get { return _businessAmt; } set { _businessAmt = value; } }
        private double _vipAmt;
        public double VipAmt { get { return _vipAmt; } set { _vipAmt = value; } }

    }

    /// <summary>
    /// 经营情况
    /// </summary>
    public class MonitorBusinessDataModel : BasicMonitorBusinessDataModel
    {
        /// <summary>
        /// Starts ChartData as an empty List, so a new instance can be appended to at once. The
        /// setter still accepts null or any other IList implementation.
        /// </summary>
        public MonitorBusinessDataModel()
        {
            ChartData = new List<MonitorTimeDetail>();
        }
        private IList<MonitorTimeDetail> _chartData;
        public IList<MonitorTimeDetail> ChartData { get { return _chartData; } set { _chartData = value; } }
    }

    public class ReMonitorBusinessDataModel : BasicMonitorBusinessDataModel
    {
        /// <summary>
        /// Typed object, so any value can be assigned; with no constructor, it starts as null.
        /// </summary>
        private object _chartData;
        public object ChartData { get { return _chartData; } set { _chartData = value; } }
    }

    /// <summary>
    /// 经营情况 销售时段
    /// </summary>
    public class MonitorTimeDetail
    {
        /// <summary>
        /// Btime is a plain string label with no enforced format, and RetailAmt is the amount
        /// paired with it.
        /// </summary>
        private string _btime;
        public string Btime { get { return _btime; } set { _btime = value; } }
        private double _retailAmt;
        public double RetailAmt { get { return _retailAmt; } set { _retailAmt = value; } }
    }
}
