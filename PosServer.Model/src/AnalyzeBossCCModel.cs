/*
 * Defines request and response contracts for seven analysis queries, each built the same way.
 * Every request carries Code, BranchCode, paging, ordering, an operator code and a date range
 * whose setters widen to whole days: StartDate is cut to midnight and EndDate is moved to 23:59:59
 * of its day. Read-only StartTime and EndTime then render those bounds as text. Every response
 * pairs a long Total with a list of row objects, and the row classes defined here carry no
 * serialization attributes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    #region VIP消费

    /// <summary>
    /// With DataContract, only members marked DataMember take part in DataContractSerializer
    /// output, so StartTime and EndTime never travel; they are recomputed from the date fields on
    /// each read.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetVipData2Request
    {
        /// <summary>
        /// Both bounds start at DateTime.MinValue, so an unset range reads back as that value
        /// rather than failing.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;
        private DateTime _endTime = DateTime.MinValue;

        [DataMember]
        public string Code { get; set; }


        [DataMember]
        public string BranchCode { get; set; }
        /// <summary>
        /// Formats the normalized start bound; with no culture passed, the colons are the current
        /// culture's time separator, while the hyphens are literal.
        /// </summary>
        public string StartTime
        {
            get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); }

        }
        /// <summary>
        /// Always ends in 23:59:59 once EndDate has been set, because the setter fixes the time of
        /// day.
        /// </summary>
        public string EndTime
        {
            get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }


        [DataMember]
        public DateTime StartDate
        {
            get { return _startTime; }
            // Drops the time of day but keeps the incoming DateTime.Kind; for example, day D at
            // 08:30 is stored as D at 00:00:00.
            set { _startTime = value.Date; }
        }
        [DataMember]
        public DateTime EndDate
        {
            get { return _endTime; }
            // Keeps only year, month and day and fixes the time at 23:59:59 with zero
            // milliseconds, so day D at 08:30 becomes D 23:59:59. The new value has Kind
            // Unspecified whatever the input Kind was.
            set { _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59); }
        }




        [DataMember]
        public int PageIndex { get; set; }

        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public string OrderBy { get; set; }

        [DataMember]
        public string OperatorCode { get; set; }
    }

    /// <summary>
    /// Total and lstData are set independently; nothing here ties Total to lstData.Count.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetVipData2Response
    {
        [DataMember]
        public long Total { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until filled rather than an empty list.
        /// </summary>
        [DataMember]
        public List<AnalyzeVipDetail> lstData { get; set; }
    }

    /// <summary>
    /// VIP信息
    /// </summary>
    public class AnalyzeVipDetail
    {
        /// <summary>
        /// VIP注册时间
        /// </summary>
        public DateTime VipTime { get; set; }


        /// <summary>
        /// VIP新增数量
        /// </summary>
        public int VipAddCount { get; set; }

        /// <summary>
        /// VIP累计数量
        /// </summary>
        public int VipCount { get; set; }
    }

    #endregion



    #region VIP单价
    /// <summary>
    /// Same shape and normalization as the VIP consumption request; only the response row type
    /// differs.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetVipConsDataRequest
    {
        /// <summary>
        /// Field initializers do not run under DataContractSerializer, but default(DateTime) equals
        /// MinValue, so the starting value is the same either way.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;
        private DateTime _endTime = DateTime.MinValue;

        [DataMember]
        public string Code { get; set; }


        [DataMember]
        public string BranchCode { get; set; }
        public string StartTime
        {
            get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); }

        }
        public string EndTime
        {
            get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }


        [DataMember]
        public DateTime StartDate
        {
            get { return _startTime; }
            // Deserialization goes through this setter for DataMember properties, so incoming
            // start values are also truncated to midnight.
            set { _startTime = value.Date; }
        }
        [DataMember]
        public DateTime EndDate
        {
            get { return _endTime; }
            // End of range is inclusive up to the last whole second of the chosen day.
            set { _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59); }
        }




        [DataMember]
        public int PageIndex { get; set; }

        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public string OrderBy { get; set; }

        [DataMember]
        public string OperatorCode { get; set; }
    }

    /// <summary>
    /// lstData holds AnalyzeVipConsDetail rows, whose amounts are double.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetVipConsDataResponse
    {
        [DataMember]
        public long Total { get; set; }

        /// <summary>
        /// Null unless populated; callers reading it should allow for that.
        /// </summary>
        [DataMember]
        public List<AnalyzeVipConsDetail> lstData { get; set; }
    }

    /// <summary>
    /// VIP信息
    /// </summary>
    public class AnalyzeVipConsDetail
    {
        /// <summary>
        /// VIP注册时间
        /// </summary>
        public DateTime VipTime { get; set; }


        /// <summary>
        /// 消费金额
        /// </summary>
        public double VipCosAmt { get; set; }

        /// <summary>
        /// 平均客单价
        /// </summary>
        public double VipPaidAmt { get; set; }
    } 
    #endregion


    #region 库存滞销
    /// <summary>
    /// Field declarations sit next to the properties here, unlike the first two requests, but the
    /// behavior is identical.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetStockWorstDataRequest
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string BranchCode { get; set; }

        /// <summary>
        /// Reads the field declared below; in C# field order within the class does not affect this.
        /// </summary>
        public string StartTime
        {
            get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public string EndTime
        {
            get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>
        /// Default MinValue is what StartTime formats when StartDate was never assigned.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;
        [DataMember]
        public DateTime StartDate
        {
            get { return _startTime; }
            set { _startTime = value.Date; }
        }

        private DateTime _endTime = DateTime.MinValue;
        [DataMember]
        public DateTime EndDate
        {
            get { return _endTime; }
            // Any time of day on the input, including 00:00:00, is replaced by 23:59:59.
            set { _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59); }
        }

        [DataMember]
        public int PageIndex { get; set; }
        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public string OrderBy { get; set; }
        [DataMember]
        public string OperatorCode { get; set; }
    }

    /// <summary>
    /// Rows are AnalyzeStockWorstConsDetail, each with an int day count alongside double quantity
    /// and amount.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetStockWorstDataResponse
    {
        [DataMember]
        public long Total { get; set; }
        [DataMember]
        public List<AnalyzeStockWorstConsDetail> lstData { get; set; }
    }

    /// <summary>
    /// 滞销分析
    /// </summary>
    public class AnalyzeStockWorstConsDetail
    {
        /// <summary>
        /// 商品货号
        /// </summary>
        public string ItemNo { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 库存数量
        /// </summary>
        public double StockQty { get; set; }
        /// <summary>
        /// 库存金额
        /// </summary>
        public double StockAmt { get; set; }
        /// <summary>
        /// 滞销天数
        /// </summary>
        public int UnusualDay { get; set; }
    } 
    #endregion


    #region 库存分类

    /// <summary>
    /// Same paging, ordering and date handling as the other requests in this file.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetStockSummaryDataRequest
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string BranchCode { get; set; }

        public string StartTime
        {
            get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public string EndTime
        {
            get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>
        /// Shares its start-of-day truncation with every other request's StartDate setter.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;
        [DataMember]
        public DateTime StartDate
        {
            get { return _startTime; }
            set { _startTime = value.Date; }
        }

        private DateTime _endTime = DateTime.MinValue;
        [DataMember]
        public DateTime EndDate
        {
            get { return _endTime; }
            // A range of a single day D spans D 00:00:00 to D 23:59:59 when StartDate and EndDate
            // are both set to D.
            set { _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59); }
        }

        [DataMember]
        public int PageIndex { get; set; }
        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public string OrderBy { get; set; }
        [DataMember]
        public string OperatorCode { get; set; }
    }

    /// <summary>
    /// Returns AnalyzeStockSummaryModel rows keyed by a type code and name.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetStockSummaryDataResponse
    {
        [DataMember]
        public long Total { get; set; }
        [DataMember]
        public List<AnalyzeStockSummaryModel> lstData { get; set; }
    }

    /// <summary>
    /// With no DataContract attribute, DataContractSerializer treats this as a plain type and
    /// writes all its public read/write properties.
    /// </summary>
    public class AnalyzeStockSummaryModel
    {
        /// <summary>
        /// 分类编码
        /// </summary>
        public string TypeNo { get; set; }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public double Qty { get; set; }
        /// <summary>
        /// 进销项差
        /// </summary>
        public double Amt { get; set; }
        /// <summary>
        /// 毛利额
        /// </summary>
        public double GrossAmt { get; set; }
    }
    #endregion

    #region 畅销商品分析
    /// <summary>
    /// Request layout matches the stock-worst and stock-summary requests field for field.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetStockBestDataRequest
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string BranchCode { get; set; }

        public string StartTime
        {
            get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public string EndTime
        {
            get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        private DateTime _startTime = DateTime.MinValue;
        [DataMember]
        public DateTime StartDate
        {
            get { return _startTime; }
            // Because only the date part is kept, two requests that differ only in start time of
            // day behave alike.
            set { _startTime = value.Date; }
        }

        private DateTime _endTime = DateTime.MinValue;
        [DataMember]
        public DateTime EndDate
        {
            get { return _endTime; }
            // The end bound is built from its parts, so sub-second precision on the input is
            // discarded.
            set { _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59); }
        }

        [DataMember]
        public int PageIndex { get; set; }
        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public string OrderBy { get; set; }
        [DataMember]
        public string OperatorCode { get; set; }
    }

    /// <summary>
    /// Carries AnalyzeStockBestConsDetail rows with quantity, amount and gross amount as double.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetStockBestDataResponse
    {
        [DataMember]
        public long Total { get; set; }
        [DataMember]
        public List<AnalyzeStockBestConsDetail> lstData { get; set; }
    }

    /// <summary>
    /// Plain row type; every property is public read/write, so all of them serialize.
    /// </summary>
    public class AnalyzeStockBestConsDetail
    {
        /// <summary>
        /// 商品货号
        /// </summary>
        public string ItemNo { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public double Qty { get; set; }
        /// <summary>
        /// 销售额
        /// </summary>
        public double Amt { get; set; }
        /// <summary>
        /// 毛利额
        /// </summary>
        public double GrossAmt { get; set; }
    }


    #endregion


    #region 单据收支分析
    /// <summary>
    /// Date range and paging are handled exactly as in the other requests here.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetBalanceAnalyzeDataRequest
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string BranchCode { get; set; }

        public string StartTime
        {
            get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public string EndTime
        {
            get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>
        /// Backs both StartDate and the formatted StartTime, which therefore always agree.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;
        [DataMember]
        public DateTime StartDate
        {
            get { return _startTime; }
            set { _startTime = value.Date; }
        }

        private DateTime _endTime = DateTime.MinValue;
        [DataMember]
        public DateTime EndDate
        {
            get { return _endTime; }
            // Setting EndDate earlier than StartDate is not rejected; no check between the two
            // bounds exists.
            set { _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59); }
        }

        [DataMember]
        public int PageIndex { get; set; }
        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public string OrderBy { get; set; }
        [DataMember]
        public string OperatorCode { get; set; }
    }

    /// <summary>
    /// Returns AnalyzePurBalanceDetail rows, one per Btime value.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetBalanceAnalyzeDataResponse
    {
        [DataMember]
        public long Total { get; set; }
        [DataMember]
        public List<AnalyzePurBalanceDetail> lstData { get; set; }
    }

    /// <summary>
    /// Btime keeps a full DateTime; its time of day is not normalized like the request bounds.
    /// </summary>
    public class AnalyzePurBalanceDetail
    {
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Btime { get; set; }
        /// <summary>
        /// 订单总金额
        /// </summary>
        public double BalanceAmt { get; set; }
        /// <summary>
        /// 中收款
        /// </summary>
        public double PaidAmt { get; set; }
        /// <summary>
        /// 中应收余额
        /// </summary>
        public double DisCountAmt { get; set; }

    }

    #endregion

    #region 商品成交分析
    /// <summary>
    /// Last request type; it shares the whole-day range rules of the others.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetPurQueryDataRequest
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string BranchCode { get; set; }

        public string StartTime
        {
            get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public string EndTime
        {
            get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        private DateTime _startTime = DateTime.MinValue;
        [DataMember]
        public DateTime StartDate
        {
            get { return _startTime; }
            set { _startTime = value.Date; }
        }

        private DateTime _endTime = DateTime.MinValue;
        [DataMember]
        public DateTime EndDate
        {
            get { return _endTime; }
            // Like every EndDate setter here, only year, month and day survive, and the time
            // becomes 23:59:59.
            set { _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59); }
        }

        [DataMember]
        public int PageIndex { get; set; }
        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public string OrderBy { get; set; }
        [DataMember]
        public string OperatorCode { get; set; }
    }

    /// <summary>
    /// Same Total plus list shape as each response above.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetPurQueryDataResponse
    {
        [DataMember]
        public long Total { get; set; }
        /// <summary>
        /// Element type is AnalyzePurQueryDetail; the list starts null.
        /// </summary>
        [DataMember]
        public List<AnalyzePurQueryDetail> lstData { get; set; }
    }
    #endregion
}
