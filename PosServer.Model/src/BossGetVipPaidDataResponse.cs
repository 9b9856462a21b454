/*
 * Returns the member-card fee results as a list of AnalyzeVipPaidModel rows, each holding a fee
 * name and its amount.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class BossGetVipPaidDataResponse
    {
        /// <summary>
        /// Stays null until a caller assigns a list. It is not set to an empty one.
        /// </summary>
        private List<AnalyzeVipPaidModel> _lstData;
        [DataMember]
        public List<AnalyzeVipPaidModel> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }
    /// <summary>
    /// 交易流水数据
    /// </summary>
    public class AnalyzeVipPaidModel
    {
        //会员卡费用名称
        private string _vipItemName;
        public string VipItemName
        {
            get { return _vipItemName; }
            set { _vipItemName = value; }
        }
        //会员卡费用的金额
        private double _vipAmt;
        /// <summary>
        /// Held as double, not decimal like the amounts in the other responses.
        /// </summary>
        public double VipAmt
        {
            get { return _vipAmt; }
            set { _vipAmt = value; }
        }
    }
}
