/*
 * Describes a paged, ordered query for one branch and date range, sent as a data contract together
 * with a user code and an operator code. Its two date setters normalize the range to whole days,
 * and two read-only strings expose the bounds.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace PosServer.Model
{
    /// <summary>
    /// With Serializable, binary serialization copies the private _startTime and _endTime fields
    /// directly, while the data contract goes through the StartDate and EndDate setters.
    /// </summary>
    [DataContract, Serializable]
    public class BossGetEmpSaleDataRequest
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
        /// DateTime.MinValue until StartDate is set, which StartTime renders as "0001-01-01
        /// 00:00:00".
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
                // Keeps the date part only, so 18:20 on a day is stored as 00:00:00 of that day.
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
                // Fixes the end at 23:59:59 of the given day; an input of 00:00:00 also becomes
                // 23:59:59, so a one-day range has equal start and end dates.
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
