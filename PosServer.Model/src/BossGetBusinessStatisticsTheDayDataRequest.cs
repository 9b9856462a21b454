/*
 * Same-day business statistics request that sends only the operator code and branch number, with
 * no dataType or date fields, so the caller does not choose the period.
 */
using System;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetBusinessStatisticsTheDayDataRequest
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
    }
}
