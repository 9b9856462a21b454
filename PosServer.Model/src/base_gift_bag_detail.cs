using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Contract names are case-sensitive, so Gift_cond and Gift_sum must keep their capitals.
    /// Gift_sum is nullable, so an absent amount stays distinct from 0; discountmoney, gift_num and
    /// effectivedays are not nullable and read 0 when absent. Nothing here parses the date strings
    /// or keeps dayafter_use within 1-90.
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_gift_bag_detail
    {
        /// <summary>
        /// 券代码
        /// </summary>
        [DataMember]
        public string voucher_id { get; set; }

        /// <summary>
        /// 券名，如有则可扩展
        /// </summary>
        [DataMember]
        public string voucher_name { get; set; }

        /// <summary>
        /// 券类型
        /// </summary>
        [DataMember]
        public string voucher_type { get; set; }

        /// <summary>
        /// 领取范围
        /// </summary>
        [DataMember]
        public string gift_range { get; set; }
        /// <summary>
        /// 领取条件
        /// </summary>
        [DataMember]
        public string Gift_cond { get; set; }
        /// <summary>
        /// 领取金额
        /// </summary>
        [DataMember]
        public decimal? Gift_sum { get; set; }
        /// <summary>
        /// 礼包号码
        /// </summary>
        [DataMember]
        public string voucherbag_id { get; set; }

        /// <summary>
        /// 抵现金额
        /// </summary>
        [DataMember]
        public decimal discountmoney { get; set; }

        /// <summary>
        /// 发券数量
        /// </summary>
        [DataMember]
        public int gift_num { get; set; }

        /// <summary>
        /// 有效天数
        /// </summary>
        [DataMember]
        public int effectivedays { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string memo { get; set; }

        /// <summary>
        /// 有限天数模式
        /// </summary>
        [DataMember]
        public string valid_day_mode { get; set; }
        /// <summary>
        /// 有效期起始日期
        /// </summary>
        [DataMember]
        public string valid_begin_date { get; set; }
        /// <summary>
        /// 有效期截止日期
        /// </summary>
        [DataMember]
        public string valid_end_date { get; set; }
        /// <summary>
        /// 领取后多少天才可使用，日期延后可选1-90天
        /// </summary>
        [DataMember]
        public string dayafter_use { get; set; }
    }
}
