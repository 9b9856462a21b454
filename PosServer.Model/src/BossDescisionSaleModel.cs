/*
 * Defines the request and response pair for a paged sale-statistics query. The request carries
 * codes, a day range, paging, ordering and an operator code. The response returns a total count
 * with one page of per-item quantity and amount rows. The date setters snap the range to whole
 * days, and read-only string properties expose the bounds in a fixed text form. Those string
 * properties carry no DataMember, so DataContractSerializer sends only the DateTime members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossDescisionSaleModelRequest
    {
        private string _code;
        [DataMember] public string Code { get { return _code; } set { _code = value; } }
        private string _branchCode;
        [DataMember] public string BranchCode { get { return _branchCode; } set { _branchCode = value; } }
        /// <summary>
        /// Initialized to DateTime.MinValue, which equals default(DateTime). An instance whose date
        /// is never set therefore has the same bounds as one deserialized without that member.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;
        private DateTime _endTime = DateTime.MinValue;
        public string StartTime { get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        public string EndTime { get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        [DataMember] public DateTime StartDate { get { return _startTime; } set { _startTime = value.Date; } }
        /// <summary>
        /// The time of day is replaced by 23:59:59 on the same day, so a value at 08:15 becomes
        /// 23:59:59. Because StartDate is cut to midnight, the pair spans whole days to the second.
        /// </summary>
        [DataMember] public DateTime EndDate { get { return _endTime; } set { _endTime = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59); } }
        private int _pageIndex;
        [DataMember] public int PageIndex { get { return _pageIndex; } set { _pageIndex = value; } }
        private int _pageSize;
        [DataMember] public int PageSize { get { return _pageSize; } set { _pageSize = value; } }
        private string _orderBy;
        [DataMember] public string OrderBy { get { return _orderBy; } set { _orderBy = value; } }
        private string _operatorCode;
        [DataMember] public string OperatorCode { get { return _operatorCode; } set { _operatorCode = value; } }
    }

    [Serializable]
    [DataContract]
    public class BossDescisionSaleModelResponse
    {
        private long _total;
        private List<DescisionSaleDetail> _lstData;

        [DataMember]
        public long Total
        {
            get { return _total; }
            set { _total = value; }
        }
        [DataMember]
        public List<DescisionSaleDetail> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }

    /// <summary>
    /// 销售明细/商品销售统计
    /// </summary>
    public class DescisionSaleDetail
    {
        private string _itemNo;
        /// <summary>
        /// 商品编码
        /// </summary>
        public string ItemNo
        {
            get { return _itemNo; }
            set { _itemNo = value; }
        }
        private string _itemName;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }
        private double _qty;
        /// <summary>
        /// 销售数量
        /// </summary>
        public double Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }
        private double _amt;
        /// <summary>
        /// 销售金额
        /// </summary>
        public double Amt
        {
            get { return _amt; }
            set { _amt = value; }
        }
    }
}
