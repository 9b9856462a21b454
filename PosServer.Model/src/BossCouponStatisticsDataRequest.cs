using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Unlike the other requests, the dates here are plain strings passed on as given, with no
    /// whole-day trimming; dataType is 0 when not set.
    /// </summary>
    [DataContract, Serializable]
    public class BossCouponStatisticsDataRequest
    {
        /// <summary>
        /// 操作员
        /// </summary>
        [DataMember]
        public string OperatorCode { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        [DataMember]
        public string branchNo { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        [DataMember]
        public int dataType { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public string beginDate { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember]
        public string endDate { get; set; }
    }
}
