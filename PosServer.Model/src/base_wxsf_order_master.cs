/*
 * Holds the header of one order as plain get/set properties, each marked [DataMember]: shop,
 * member, branch, contact details, money totals, payment and handling codes, status, card link,
 * and discount. The code fields pay_type, deal_type and paystatus are strings, so they hold text
 * such as "10" rather than numbers, and nothing here checks them against the listed codes. Detail
 * rows in base_wxsf_order_detail carry the same shopid, openid and orderno values.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// base_wxsf_order_master
    ///实体类    
    /// </summary> 
    [Serializable]
    [DataContract]
    public class base_wxsf_order_master
    {
        #region Model

        private string _shopid;
        [DataMember]
        public string shopid
        {
            get { return _shopid; }
            set { _shopid = value; }
        }
        private string _openid;
        [DataMember]
        public string openid
        {
            get { return _openid; }
            set { _openid = value; }
        }
        private string _orderno;
        [DataMember]
        public string orderno
        {
            get { return _orderno; }
            set { _orderno = value; }
        }
        private string _orderman;
        [DataMember]
        public string orderman
        {
            get { return _orderman; }
            set { _orderman = value; }
        }

        private string _branch_no;
        [DataMember]
        public string branch_no
        {
            get { return _branch_no; }
            set { _branch_no = value; }
        }
        private string _ordertel;
        /// <summary>
        ///    联系电话
        ///</summary>
        [DataMember]
        public string ordertel
        {
            get { return _ordertel; }
            set { _ordertel = value; }
        }
        /// <summary>
        /// The four money fields are independent decimals and none is derived from another; for
        /// example, total is not recomputed when total_express changes.
        /// </summary>
        private decimal _tot_amt;
        /// <summary>
        ///    商品总折前金额
        ///</summary>
        [DataMember]
        public decimal tot_amt
        {
            get { return _tot_amt; }
            set { _tot_amt = value; }
        }
        private decimal _total_dav;
        /// <summary>
        ///    商品总折后金额
        ///</summary>
        [DataMember]
        public decimal total_dav
        {
            get { return _total_dav; }
            set { _total_dav = value; }
        }
        private decimal _total_express;
        /// <summary>
        ///    总快递费用
        ///</summary>
        [DataMember]
        public decimal total_express
        {
            get { return _total_express; }
            set { _total_express = value; }
        }
        private decimal _total;
        /// <summary>
        ///    合计
        ///</summary>
        [DataMember]
        public decimal total
        {
            get { return _total; }
            set { _total = value; }
        }
        /// <summary>
        /// Compare against "10", "20" or "30" as text. A missing member leaves null, which matches
        /// none of them.
        /// </summary>
        private string _pay_type;
        /// <summary>
        ///    支付方式:【微信支付：10】【货到付款：20】【门店提货：30】
        ///</summary>
        [DataMember]
        public string pay_type
        {
            get { return _pay_type; }
            set { _pay_type = value; }
        }
        private string _deal_type;
        /// <summary>
        ///    处理方式：【即时处理：10】【预约提货：20】【预约配送：30】
        ///</summary>
        [DataMember]
        public string deal_type
        {
            get { return _deal_type; }
            set { _deal_type = value; }
        }
        /// <summary>
        /// The order date is kept as text with no parsing, so sorting or range checks need the
        /// reader to parse it in a known format.
        /// </summary>
        private string _operdate;
        /// <summary>
        ///    下单日期
        ///</summary>
        [DataMember]
        public string operdate
        {
            get { return _operdate; }
            set { _operdate = value; }
        }
        private string _address;
        /// <summary>
        ///    联系地址
        ///</summary>
        [DataMember]
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        /// <summary>
        /// Free-form string with no codes listed here, unlike pay_type and paystatus, so valid
        /// values are defined by the code that sets it.
        /// </summary>
        private string _status;
        /// <summary>
        ///    订单状态
        ///</summary>
        [DataMember]
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _card_id;
        /// <summary>
        ///    用来关联会员卡号
        ///</summary>
        [DataMember]
        public string card_id
        {
            get { return _card_id; }
            set { _card_id = value; }
        }


        /// <summary>
        /// Independent of pay_type: for example, pay_type "20" with paystatus "10" is
        /// representable, and this class rejects no combination.
        /// </summary>
        private string _paystatus;
        /// <summary>
        ///    支付状态：【未支付：10】【已支付：20】
        ///</summary>
        [DataMember]
        public string paystatus
        {
            get { return _paystatus; }
            set { _paystatus = value; }
        }
        /// <summary>
        /// An opaque string passed through unchanged, so any structure inside it must be parsed by
        /// its reader.
        /// </summary>
        private string _request_data;
        /// <summary>
        ///    其它回传数据
        ///</summary>
        [DataMember]
        public string request_data
        {
            get { return _request_data; }
            set { _request_data = value; }
        }


        private string _memo;
        /// <summary>
        ///    备注
        ///</summary>
        [DataMember]
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        /// <summary>
        /// Minutes held as a string, so a value such as "30" must be parsed before any arithmetic.
        /// An empty or non-numeric value is not rejected here.
        /// </summary>
        private string _dealtime;
        /// <summary>
        ///    提加货时间（以分钟数表示）
        ///</summary>
        [DataMember]
        public string dealtime
        {
            get { return _dealtime; }
            set { _dealtime = value; }
        }
        private string _discounttype;
        /// <summary>
        ///    折扣方式
        ///</summary>
        [DataMember]
        public string discounttype
        {
            get { return _discounttype; }
            set { _discounttype = value; }
        }
        /// <summary>
        /// Nullable, so null (no discount given) is distinct from 0. Unlike the other decimals
        /// here, it does not default to 0 when absent.
        /// </summary>
        private decimal? _discount;
        /// <summary>
        ///    折扣比例
        ///</summary>
        [DataMember]
        public decimal? discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        #endregion Model
    }
}
