/*
 * Gathers the values of a paged, ordered query over a branch and date range and exposes them as a
 * data contract. The StartDate and EndDate setters store whole-day bounds in two private fields,
 * which the StartTime and EndTime getters format as text, so the string views reflect the last
 * dates set.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace PosServer.Model
{
    /// <summary>
    /// Serializable lets binary formatters persist the private date fields, while DataContract
    /// limits the contract to the DataMember properties.
    /// </summary>
    [DataContract, Serializable]
    public class BossGetSaleFlowDataRequest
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
        /// MinValue until set; StartTime then returns "0001-01-01 00:00:00".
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
                // Cuts the time to 00:00:00: 11:59 becomes midnight of the same day.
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
                // Builds 23:59:59 on the same day, so inputs of 00:30 and 23:00 both store
                // 23:59:59; milliseconds and Kind are not kept.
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
