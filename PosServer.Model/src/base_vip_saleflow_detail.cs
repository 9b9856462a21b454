/*
 * Holds one sale line: price, quantity, item name and a sell-way string, all data members with
 * plain get/set. No line total is stored, so a caller that wants one multiplies sale_price by
 * sale_qty; for example, 12.50 × 2 = 25.00.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 消费记录
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class base_vip_saleflow_detail
    {
        #region private 变量

        decimal  _sale_price = 0;
        /// <summary>
        /// Quantity is decimal, so fractional or negative values are accepted as given.
        /// </summary>
        decimal  _sale_qty = 0;
        string _item_name = null;
        /// <summary>
        /// Free text; no set of allowed values is defined here.
        /// </summary>
        string _sell_way = null;

        #endregion

        #region 属性

        [DataMember]
        public decimal sale_price
        {
            get
            {
                return _sale_price;
            }
            set
            {
                _sale_price = value;
            }
        }
        [DataMember]
        public decimal sale_qty
        {
            get
            {
                return _sale_qty;
            }
            set
            {
                _sale_qty = value;
            }
        }
        [DataMember]
        public string item_name
        {
            get
            {
                return _item_name;
            }
            set
            {
                _item_name = value;
            }
        }
        [DataMember]
        public string sell_way
        {
            get
            {
                return _sell_way;
            }
            set
            {
                _sell_way = value;
            }
        }

        #endregion

    }
}
