/*
 * Returns a list of coupon statistics rows as a data contract, each row labelled by a member type
 * string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossCouponStatisticsDataResponse
    {
        /// <summary>
        /// 优惠券信息
        /// </summary>
        [DataMember]
        public List<CouponStatisticsModel> lstData { get; set; }
    }

    /// <summary>
    /// Counts are int and money values are decimal; percentage is only carried here, since nothing
    /// in the class derives it from RecycCouponAmount and TotalConsumption.
    /// </summary>
    [DataContract, Serializable]
    public class CouponStatisticsModel
    {
        /// <summary>
        /// 会员类型
        /// </summary>
        [DataMember]
        public string MemberType { get; set; }
        /// <summary>
        /// 回收优惠券张数
        /// </summary>
        [DataMember]
        public int RecycCouponNum { get; set; }
        /// <summary>
        /// 回收优惠券金额
        /// </summary>
        [DataMember]
        public decimal RecycCouponAmount { get; set; }
        /// <summary>
        /// 总消费
        /// </summary>
        [DataMember]
        public decimal TotalConsumption { get; set; }
        /// <summary>
        /// 优惠券所占百分比
        /// </summary>
        [DataMember]
        public decimal percentage { set; get; }
    }
}
