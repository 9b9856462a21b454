/*
 * Describes one sales flow entry for serialization, combining document-level figures with
 * single-line price, quantity and name values. It also holds an optional nested list of
 * base_vip_saleflow_detail rows. All eleven properties are DataMember-marked get/set wrappers with
 * no computation. Nothing ties the top-level figures to each other or to the detail list, so
 * whoever fills the object must keep them consistent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    /// <summary>
    /// VIP销售流水信息
    /// </summary>
    [DataContract, Serializable]
    public class base_vip_sale_flow
    {
        private string _sell_way;
        /// <summary>
        /// 表单性质
        /// </summary>
        [DataMember]
        public string sell_way
        {
            set { _sell_way = value; }
            get { return _sell_way; }
        }
        private string _flow_no;
        /// <summary>
        /// 流水号
        /// </summary>
        [DataMember]
        public string flow_no
        {
            set { _flow_no = value; }
            get { return _flow_no; }
        }
        private string _branch_name;
        /// <summary>
        /// 店铺
        /// </summary>
        [DataMember]
        public string branch_name
        {
            set { _branch_name = value; }
            get { return _branch_name; }
        }
        /// <summary>
        /// total_num is a string while sale_qty is decimal, so the two quantities cannot be summed
        /// or compared without parsing total_num first.
        /// </summary>
        private string _total_num;
        /// <summary>
        /// 总数量
        /// </summary>
        [DataMember]
        public string total_num
        {
            set { _total_num = value; }
            get { return _total_num; }
        }
        /// <summary>
        /// Money fields use decimal, which keeps base-10 amounts exact. An unset decimal reads as
        /// 0, so a zero amount cannot be told apart from one that was never assigned.
        /// </summary>
        private decimal _real_amt;
        /// <summary>
        /// 应收金额
        /// </summary>
        [DataMember]
        public decimal real_amt
        {
            set { _real_amt = value; }
            get { return _real_amt; }
        }
        private decimal _discount_amt;
        /// <summary>
        /// 促销金额
        /// </summary>
        [DataMember]
        public decimal discount_amt
        {
            set { _discount_amt = value; }
            get { return _discount_amt; }
        }
        private string _sale_date;
        /// <summary>
        /// 销售日期
        /// </summary>
        [DataMember]
        public string sale_date
        {
            set { _sale_date = value; }
            get { return _sale_date; }
        }
        /// <summary>
        /// Price and quantity do not feed real_amt: with sale_price 12.50 and sale_qty 3, real_amt
        /// stays at whatever was assigned rather than becoming 37.50.
        /// </summary>
        private decimal _sale_price;
        /// <summary>
        /// 价格
        /// </summary>
        [DataMember]
        public decimal sale_price
        {
            set { _sale_price = value; }
            get { return _sale_price; }
        }
        private decimal _sale_qty;
        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public decimal sale_qty
        {
            set { _sale_qty = value; }
            get { return _sale_qty; }
        }
        private string _item_name;
        /// <summary>
        /// 产品名称
        /// </summary>
        [DataMember]
        public string item_name
        {
            set { _item_name = value; }
            get { return _item_name; }
        }

        /// <summary>
        /// _lstDetail is never initialized, so lstDetail is null until assigned and callers must
        /// check before iterating. The setter keeps the caller's list reference, so later changes
        /// to that list show up in this object.
        /// </summary>
        private List<base_vip_saleflow_detail> _lstDetail;
        [DataMember]
        public List<base_vip_saleflow_detail> lstDetail
        {
            get { return _lstDetail; }
            set { _lstDetail = value; }
        }
    }
}
