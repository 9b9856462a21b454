/*
 * Packages a paged query over a branch and a span of days as a data contract. StartDate and
 * EndDate normalize what they store to the first and last second of their days, and StartTime and
 * EndTime turn those stored values into "yyyy-MM-dd HH:mm:ss" text on every read.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossGetItemSummaryDataRequest
    {
        /// <summary>
        /// 用户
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
        /// Left at DateTime.MinValue when no start is given, as is default(DateTime) if an object
        /// is created without running field initializers.
        /// </summary>
        DateTime _startTime = DateTime.MinValue;
        public string StartTime
        {
            get
            {
                return _startTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        DateTime _endTime = DateTime.MinValue;
        /// <summary>
        /// Not a DataMember, so it is never sent or received; an end that was never set gives
        /// "0001-01-01 00:00:00".
        /// </summary>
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
                // Drops the time of day while keeping the input's Kind, e.g. 07:05:30 becomes
                // 00:00:00.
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
                // Replaces the time with 23:59:59; unlike the start, the result's Kind is
                // Unspecified.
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
