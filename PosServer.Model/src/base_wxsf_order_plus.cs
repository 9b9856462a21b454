using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
	/// <summary>
	/// 订单额外费用
	/// </summary>
	[Serializable]
	[DataContract]
	public class base_wxsf_order_plus
	{
		/// <summary>
		/// The constructor does nothing. A DataContractSerializer does not run constructors, so no
		/// defaults may rely on it.
		/// </summary>
		public base_wxsf_order_plus()
		{}
		#region Model
        /// <summary>
        /// 门店编号
        /// </summary>
        [DataMember]
        public String shopid { get; set; }
        /// <summary>
        /// 附加费用单号
        /// </summary>
        [DataMember]
        public String plus_no { get; set; }
        /// <summary>
        /// 微信openid
        /// </summary>
        [DataMember]
        public String openid { get; set; }
        /// <summary>
        /// 订单单号
        /// </summary>
        [DataMember]
        public String orderno { get; set; }
        /// <summary>
        /// 门店机台号
        /// </summary>
        [DataMember]
        public String branch_no { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        [DataMember]
        public decimal tot_amt { get; set; }
        /// <summary>
        /// 实到金额
        /// </summary>
        [DataMember]
        public decimal real_amt { get; set; }
        /// <summary>
        /// 有效天数
        /// </summary>
        [DataMember]
        public int available_day { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        [DataMember]
        public String pay_type { get; set; }
        /// <summary>
        /// 交易时间
        /// </summary>
        [DataMember]
        public String opertime { get; set; }
        /// <summary>
        /// 会员账号
        /// </summary>
        [DataMember]
        public String card_id { get; set; }
        /// <summary>
        /// 付款状态
        /// </summary>
        [DataMember]
        public String paystatus { get; set; }
        /// <summary>
        /// 是否可用
        /// </summary>
        [DataMember]
        public String status { get; set; }
        /// <summary>
        /// 计费数据
        /// </summary>
        [DataMember]
        public String request_data { get; set; }
        #endregion Model

    }
}
