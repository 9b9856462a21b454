/*
 * Holds the inputs of a summary query as a data contract: a user code, a branch code, an operator
 * code, a date range, and paging and ordering values. Setting StartDate or EndDate widens the
 * range to full days, and StartTime and EndTime read the stored bounds back as strings.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossDataSummaryRequest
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
        /// Defaults to DateTime.MinValue, so an unset start formats as "0001-01-01 00:00:00".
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
        /// Read-only and outside the contract; it formats _endTime, which is 23:59:59 of the chosen
        /// day once EndDate has been set.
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
                // Truncates to midnight, so a start of 09:45 on a day becomes 00:00:00 and every
                // record of that day falls in range.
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
                // Rebuilds the value at 23:59:59 of the same day, discarding the input's hours,
                // minutes, seconds and Kind.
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
