/*
 * Carries the parameters of a paged, ordered query over a date range as a data contract. The date
 * setters widen the range to whole days, and StartTime and EndTime give the stored bounds back as
 * text.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossAnalyzeItemSummaryModelRequest
    {
        /// <summary>
        /// 用户对应的Pcode
        /// </summary>
        [DataMember]
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// item对应门店
        /// </summary>
        [DataMember]
        public string BranchCode
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so StartTime reads "0001-01-01 00:00:00" until StartDate is
        /// set; default(DateTime) is the same value.
        /// </summary>
        DateTime _startTime = DateTime.MinValue;
        /// <summary>
        /// Not a DataMember, so it stays out of the contract; it is formatted from _startTime on
        /// each read, with HH giving a 24-hour clock.
        /// </summary>
        public string StartTime
        {
            get
            {
                return _startTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        DateTime _endTime = DateTime.MinValue;
        public string EndTime
        {
            get
            {
                return _endTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 起始时间
        /// </summary>
        [DataMember]
        public DateTime StartDate
        {
            get
            {
                return _startTime;
            }
            set
            {
                DateTime time = value;
                // Drops the time of day: 14:30:15 on any day is stored as 00:00:00 of that day, so
                // the first day counts in full.
                _startTime = time.Date;
            }
        }

        /// <summary>
        /// 终止时间
        /// </summary>
        [DataMember]
        public DateTime EndDate
        {
            get
            {
                return _endTime;
            }
            set
            {
                DateTime time = value;
                // Stores 23:59:59 of the given day, so 08:00 becomes 23:59:59 and the last day
                // counts in full; the rebuilt value has Kind Unspecified.
                _endTime = new DateTime(time.Year, time.Month, time.Day, 23, 59, 59);
            }
        }

        /// <summary>
        ///  页数
        /// </summary>
        [DataMember]
        public int PageIndex { get; set; }

        /// <summary>
        ///  每页大小
        /// </summary>
        [DataMember]
        public int PageSize { get; set; }

        /// <summary>
        ///  排序方式
        /// </summary>
        [DataMember]
        public string OrderBy { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        [DataMember]
        public string OperatorCode { get; set; }
    }

}
