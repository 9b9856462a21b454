/*
 * One row of sales figures, either per hour or per day, covering turnover, order counts, profit,
 * member share, average prices, payment channel amounts and discounts. Every figure is carried as
 * a string rather than a number, so this class does no arithmetic, rounding or range checks;
 * producers format the values and consumers must parse them. Each property is a plain pass-through
 * to its private field.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    /// <summary>
    /// 营业额
    /// </summary>
    [Serializable]
    [DataContract]
    public class SaleDay
    {
        #region 模型

        /// <summary>
        /// Kept as text; the class does not check that it names a valid hour.
        /// </summary>
        private string _salehour;
        /// <summary>
        /// Money stays as text, so an empty or non-numeric value passes through unchanged and any
        /// parsing error shows up only in the caller.
        /// </summary>
        private string _sale_money;
        private string _vip_money;
        private string _sale_count;
        /// <summary>
        /// Nothing here checks that vip_count is at most sale_count, or that vip_money is at most
        /// sale_money.
        /// </summary>
        private string _vip_count;
        private string _profit_amt;
        /// <summary>
        /// Rates are kept as text exactly as supplied; whether they hold a fraction or a percentage
        /// is decided by the producer, not here.
        /// </summary>
        private string _profit_rate;
        /// <summary>
        /// branch_num and branch_count are separate fields with no link between them, so each must
        /// be filled on its own.
        /// </summary>
        private string _branch_num;
        private string _vip_percent;
        private string _branch_avgamt;
        private string _branch_profitrate;
        /// <summary>
        /// order_price and cust_price are two separate strings that this class never reconciles.
        /// </summary>
        private string _order_price;
        private string _order_price_v;
        private string _cust_price;
        private string _sale_count_d;
        private string _branch_count;
        private string _cust_count;
        /// <summary>
        /// consum_amt is not computed from the channel fields below; all of them are set
        /// independently.
        /// </summary>
        private string _consum_amt;
        /// <summary>
        /// The WeChat, Alipay and UnionPay amounts are stored separately, and nothing checks that
        /// they add up to any total.
        /// </summary>
        private string _wx_consumamt;
        private string _zfb_consumamt;
        private string _rbm_consumamt;
        /// <summary>
        /// Cash, POS terminal and stored value card amounts, each stored as supplied.
        /// </summary>
        private string _RMB_money;
        private string _pos_money;
        private string _card_money;
        /// <summary>
        /// pref_amt is not derived from prefamt_vip and prefamt_sswr; nothing here checks that the
        /// parts add up to the total.
        /// </summary>
        private string _pref_amt;
        private string _prefamt_vip;
        private string _prefamt_sswr;
        /// <summary>
        /// 小时
        /// </summary>
        [DataMember()]
        public string salehour
        {
            set { _salehour = value; }
            get { return _salehour; }
        }
        /// <summary>
        /// 营业额
        /// </summary>
        [DataMember()]
        public string sale_money
        {
            set { _sale_money = value; }
            get { return _sale_money; }
        }
        /// <summary>
        /// 会员营业额
        /// </summary>
        [DataMember()]
        public string vip_money
        {
            set { _vip_money = value; }
            get { return _vip_money; }
        }
        /// <summary>
        /// 营业单数
        /// </summary>
        [DataMember()]
        public string sale_count
        {
            set { _sale_count = value; }
            get { return _sale_count; }
        }
        /// <summary>
        /// 会员单数
        /// </summary>
        [DataMember()]
        public string vip_count
        {
            set { _vip_count = value; }
            get { return _vip_count; }
        }
        /// <summary>
        /// 毛利额
        /// </summary>
        [DataMember()]
        public string profit_amt
        {
            set { _profit_amt = value; }
            get { return _profit_amt; }
        }
        /// <summary>
        /// 毛利率
        /// </summary>
        [DataMember()]
        public string profit_rate
        {
            set { _profit_rate = value; }
            get { return _profit_rate; }
        }
        /// <summary>
        /// 门店数
        /// </summary>
        [DataMember()]
        public string branch_num
        {
            set { _branch_num = value; }
            get { return _branch_num; }
        }
        /// <summary>
        /// 会员占比
        /// </summary>
        [DataMember()]
        public string vip_percent
        {
            set { _vip_percent = value; }
            get { return _vip_percent; }
        }
        /// <summary>
        /// 人均营业额
        /// </summary>
        [DataMember()]
        public string branch_avgamt
        {
            set { _branch_avgamt = value; }
            get { return _branch_avgamt; }
        }
        /// <summary>
        /// 毛利率
        /// </summary>
        [DataMember()]
        public string branch_profitrate
        {
            set { _branch_profitrate = value; }
            get { return _branch_profitrate; }
        }
        /// <summary>
        /// 客单价
        /// </summary>
        [DataMember()]
        public string order_price
        {
            set { _order_price = value; }
            get { return _order_price; }
        }
        /// <summary>
        /// 会员客单价
        /// </summary>
        [DataMember()]
        public string order_price_v
        {
            set { _order_price_v = value; }
            get { return _order_price_v; }
        }
        /// <summary>
        /// 客单价
        /// </summary>
        [DataMember()]
        public string cust_price
        {
            set { _cust_price = value; }
            get { return _cust_price; }
        }
        /// <summary>
        /// 上日营业额
        /// </summary>
        [DataMember()]
        public string sale_count_d
        {
            // Despite the name, this field holds the previous day's turnover figure and is filled
            // like every other field.
            set { _sale_count_d = value; }
            get { return _sale_count_d; }
        }
        /// <summary>
        /// 营业门店数
        /// </summary>
        [DataMember()]
        public string branch_count
        {
            set { _branch_count = value; }
            get { return _branch_count; }
        }
        /// <summary>
        /// 人数
        /// </summary>
        [DataMember()]
        public string cust_count
        {
            set { _cust_count = value; }
            get { return _cust_count; }
        }
        /// <summary>
        /// 消费金额
        /// </summary>
        [DataMember()]
        public string consum_amt
        {
            set { _consum_amt = value; }
            get { return _consum_amt; }
        }
        /// <summary>
        /// 微信消费额
        /// </summary>
        [DataMember()]
        public string wx_consumamt
        {
            set { _wx_consumamt = value; }
            get { return _wx_consumamt; }
        }
        /// <summary>
        /// 支付宝消费额
        /// </summary>
        [DataMember()]
        public string zfb_consumamt
        {
            set { _zfb_consumamt = value; }
            get { return _zfb_consumamt; }
        }
        /// <summary>
        /// 银联消费额
        /// </summary>
        [DataMember()]
        public string rbm_consumamt
        {
            set { _rbm_consumamt = value; }
            get { return _rbm_consumamt; }
        }
        /// <summary>
        /// 现金金额
        /// </summary>
        [DataMember()]
        public string RMB_money
        {
            // With no Order given, the serializer writes members alphabetically by name rather
            // than in declaration order, so renaming any property changes both its name on the
            // wire and its position.
            set { _RMB_money = value; }
            get { return _RMB_money; }
        }
        /// <summary>
        /// Pos机金额
        /// </summary>
        [DataMember()]
        public string pos_money
        {
            set { _pos_money = value; }
            get { return _pos_money; }
        }
        /// <summary>
        /// 储值卡金额
        /// </summary>
        [DataMember()]
        public string card_money
        {
            set { _card_money = value; }
            get { return _card_money; }
        }
        /// <summary>
        /// 总优惠
        /// </summary>
        [DataMember()]
        public string pref_amt
        {
            set { _pref_amt = value; }
            get { return _pref_amt; }
        }
        /// <summary>
        /// 会员优惠
        /// </summary>
        [DataMember()]
        public string prefamt_vip
        {
            set { _prefamt_vip = value; }
            get { return _prefamt_vip; }
        }
        /// <summary>
        /// 商品促销优惠
        /// </summary>
        [DataMember()]
        public string prefamt_sswr
        {
            set { _prefamt_sswr = value; }
            get { return _prefamt_sswr; }
        }
        #endregion Model

    }
}
