/*
 * Defines the request and response for a paged purchase-batch query. The request has the same
 * shape and date handling as the other Boss requests: StartDate is cut to midnight and EndDate is
 * set to 23:59:59. The response carries a total count plus a page of DescisionPurGrossDetail rows,
 * the same row type BossGetPurDataResponse uses.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetPurBatchDataRequest
    {
        private string _code;
        [DataMember]
        public string Code { get { return _code; } set { _code = value; } }
        private string _branchCode;
        [DataMember]
        public string BranchCode { get { return _branchCode; } set { _branchCode = value; } }
        private DateTime _startTime = DateTime.MinValue;
        private DateTime _endTime = DateTime.MinValue;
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
    public class BossGetPurBatchDataResponse
    {
        /// <summary>
        /// Total is a long set independently of lstData. It holds whatever value is assigned, so it
        /// can be larger than the number of rows in the page that PageIndex and PageSize select.
        /// </summary>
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
}
