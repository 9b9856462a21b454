/*
 * Carries the paging and filter criteria for a request for member-card fee data. The date setters
 * normalise the range: StartDate drops the time of day and EndDate moves it to 23:59:59 of the
 * same day, so a day-only input covers whole days. StartDate and EndDate share their backing
 * fields with the read-only StartTime and EndTime strings, which give the same range as formatted
 * text. Code, BranchCode, the paging fields, OrderBy and OperatorCode are stored exactly as given.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class BossGetVipPaidDataRequest
    {
        //店铺编号
        private string _Code;
        [DataMember]
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        //分店编号
        private string _branchCode;
        [DataMember]
        public string BranchCode
        {
            get { return _branchCode; }
            set { _branchCode = value; }
        }
        //开始交易时间
        private DateTime _startTime = DateTime.MinValue;
        /// <summary>
        /// Not a [DataMember], so it is not part of the contract. It formats _startTime as a
        /// 24-hour "yyyy-MM-dd HH:mm:ss" string. If StartDate was never set, it returns "0001-01-01
        /// 00:00:00" from DateTime.MinValue.
        /// </summary>
        public string StartTime
        {
            get { return _startTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }
        //结束交易时间
        private DateTime _endTime = DateTime.MinValue;
        /// <summary>
        /// Formats _endTime the same way as StartTime and is also not serialized. If EndDate was
        /// set, the time part always reads 23:59:59.
        /// </summary>
        public string EndTime
        {
            get { return _endTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }
        //开始时间
        [DataMember]
        public DateTime StartDate
        {
            get
            {
                return _startTime;
            }
            set
            {
                // Keeps only the date part, so a value of 14:25 on a day is stored as 00:00:00 of
                // that day.
                _startTime = value.Date;

            }
        }
        //结束时间
        [DataMember]
        public DateTime EndDate
        {
            get
            {
                return _endTime;
            }
            set
            {
                var endTime = value;
                // Rebuilds the value at 23:59:59 of the given day, so 08:10 on a day becomes
                // 23:59:59 that day. The range then covers the whole end day, up to its last whole
                // second.
                _endTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, 23, 59, 59);
            }
        }
        //页码
        private int _PageIndex;
        /// <summary>
        /// Stored as given. No range or base (0 or 1) is checked here.
        /// </summary>
        [DataMember]
        public int PageIndex
        {
            get { return _PageIndex; }
            set { _PageIndex = value; }
        }
        //每页记录数
        private int _PageSize;
        [DataMember]
        public int PageSize
        {
            get { return _PageSize; }
            set { _PageSize = value; }
        }
        //排序
        private string _OrderBy;
        [DataMember]
        public string OrderBy
        {
            get { return _OrderBy; }
            set { _OrderBy = value; }
        }
        //操作人员编号
        private string _operatorCode;
        [DataMember]
        public string OperatorCode
        {
            get { return _operatorCode; }
            set { _operatorCode = value; }
        }
    }
}
