using System;

namespace PosServer.Model
{
    /// <summary>
    /// Same fields as the takeaway request, with the same rules: an absent dataType is 0, and the
    /// dates are unchecked strings.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetCashStatisticsDataRequest
    {
        /// <summary>
        /// 操作人员
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string OperatorCode { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string branchNo { get; set; }
        /// <summary>
        /// 数据类型 1:当日 2:近7天 3:近30天 4:近90天 5:自定义
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int dataType { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string beginDate { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string endDate { get; set; }
    }
}
