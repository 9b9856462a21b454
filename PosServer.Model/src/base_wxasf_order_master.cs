using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 会员订单信息表
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_wxasf_order_master
    {
        /// <summary>
        /// 微商城编号
        /// </summary>
        [DataMember]
        public string shopid { get; set; }

        /// <summary>
        /// 会员编号
        /// </summary>
        [DataMember]
        public string openid { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        [DataMember]
        public string orderno { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        [DataMember]
        public string branch_no { get; set; }

        /// <summary>
        /// 订单总额
        /// </summary>
        [DataMember]
        public decimal tot_amt { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        [DataMember]
        public string pay_type { get; set; }

        /// <summary>
        /// 下单时间
        /// </summary>
        [DataMember]
        public string operdate { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [DataMember]
        public string status { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string card_id { get; set; }

        /// <summary>
        /// 支付状态
        /// </summary>
        [DataMember]
        public string paystatus { get; set; }

        /// <summary>
        /// 请求参数
        /// </summary>
        [DataMember]
        public string request_data { get; set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        [DataMember]
        public string memo { get; set; }

    }
}
