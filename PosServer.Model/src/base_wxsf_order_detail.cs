/*
 * Represents one line of an order: the shop, member openid and order number it belongs to, plus
 * the item code and name, quantity, and two prices. shopid, openid and orderno use the same names
 * as in base_wxsf_order_master, so a line can be matched to an order record by those values.
 * Nothing here enforces that match.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// 基础销售明细表
    ///实体类    
    /// </summary> 
    [Serializable]
    [DataContract]
    public class base_wxsf_order_detail
    {
        #region Model

        private string _shopid;
        /// <summary>
        /// 门店号    
        ///</summary>
        [DataMember]
        public string shopid
        {
            get { return _shopid; }
            set { _shopid = value; }
        }
        private string _openid;
        /// <summary>
        /// 会员ID    
        ///</summary>
        [DataMember]
        public string openid
        {
            get { return _openid; }
            set { _openid = value; }
        }
        private string _orderno;
        /// <summary>
        /// 门单号    
        ///</summary>
        [DataMember]
        public string orderno
        {
            get { return _orderno; }
            set { _orderno = value; }
        }
        private string _itemno;
        /// <summary>
        /// 商品代码    
        ///</summary>
        [DataMember]
        public string itemno
        {
            get { return _itemno; }
            set { _itemno = value; }
        }
        private string _item_name;
        /// <summary>
        /// 商品名称    
        ///</summary>
        [DataMember]
        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }
        /// <summary>
        /// Quantity is an int, so fractional quantities cannot be stored, and it defaults to 0 when
        /// the member is missing.
        /// </summary>
        private int _ordernum;
        /// <summary>
        /// 商品数量    
        ///</summary>
        [DataMember]
        public int ordernum
        {
            get { return _ordernum; }
            set { _ordernum = value; }
        }
        /// <summary>
        /// Both prices are stored as given. No member multiplies them by ordernum or compares them,
        /// so line totals and discounts are left to callers.
        /// </summary>
        private decimal _oldprice;
        /// <summary>
        /// 商品原价    
        ///</summary>
        [DataMember]
        public decimal oldprice
        {
            get { return _oldprice; }
            set { _oldprice = value; }
        }
        private decimal _saleprice;
        /// <summary>
        /// 商品售价    
        ///</summary>
        [DataMember]
        public decimal saleprice
        {
            get { return _saleprice; }
            set { _saleprice = value; }
        }
        #endregion Model
    }
}
