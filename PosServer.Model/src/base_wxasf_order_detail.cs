using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// base_wxasf_order_detail:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_wxasf_order_detail
    {
        #region Model
        /// <summary>
        /// 商户门店编号
        /// </summary>
        [DataMember]
        public string shopid
        {
            get { return _shopid; }
            set { _shopid = value; }
        }
        /// <summary>
        /// 用户openid
        /// </summary>
        [DataMember]
        public string openid
        {
            // The value is passed through as received. This type neither validates nor masks it.
            get { return _openid; }
            set { _openid = value; }
        }
        /// <summary>
        /// 平台订单编号
        /// </summary>
        [DataMember]
        public string orderno
        {
            get { return _orderno; }
            set { _orderno = value; }
        }
        /// <summary>
        /// 自身系统商品编号
        /// </summary>
        [DataMember]
        public string itemno
        {
            get { return _itemno; }
            set { _itemno = value; }
        }
        /// <summary>
        /// 商品商码
        /// </summary>
        [DataMember]
        public string itembarcode
        {
            get { return _itembarcode; }
            set { _itembarcode = value; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        [DataMember]
        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }
        /// <summary>
        /// 商品价格
        /// </summary>
        [DataMember]
        public decimal oldprice
        {
            // oldprice and saleprice are independent, and neither is derived from the other or
            // from itemamt. For example, saleprice 8.00 with ordernum 3 need not give an itemamt
            // of 24.00.
            get { return _oldprice; }
            set { _oldprice = value; }
        }
        /// <summary>
        /// 购买数量
        /// </summary>
        [DataMember]
        public int ordernum
        {
            // ordernum is an int, so a quantity such as 0.5 cannot be held here. Any fractional
            // quantity has to travel in weight.
            get { return _ordernum; }
            set { _ordernum = value; }
        }
        /// <summary>
        /// 商品总价
        /// </summary>
        [DataMember]
        public decimal? itemamt
        {
            // This is nullable: null means no total was sent, which differs from 0. Json.NET
            // writes it as null unless null values are set to be skipped.
            get { return _itemamt; }
            set { _itemamt = value; }
        }
        /// <summary>
        /// 计量单位采购量
        /// </summary>
        [DataMember]
        public decimal? weight
        {
            // This is also nullable, so a line without a measured quantity leaves it null rather
            // than 0.
            get { return _weight; }
            set { _weight = value; }
        }
        /// <summary>
        /// 销售价格
        /// </summary>
        [DataMember]
        public decimal saleprice
        {
            get { return _saleprice; }
            set { _saleprice = value; }
        }
        /// <summary>
        /// 促销编号
        /// </summary>
        [DataMember]
        public string plan_no
        {
            get { return _plan_no; }
            set { _plan_no = value; }
        }
        /// <summary>
        /// 商品条码类型
        /// </summary>
        [DataMember]
        public string spec_flag
        {
            // Kept as an opaque string, and its values are not checked here.
            get { return _spec_flag; }
            set { _spec_flag = value; }
        }
        #endregion Model

        /// <summary>
        /// 商户门店编号
        /// </summary>
        private string _shopid;
        /// <summary>
        /// 用户openid
        /// </summary>
        private string _openid;
        /// <summary>
        /// 平台订单编号
        /// </summary>
        private string _orderno;
        /// <summary>
        /// 自身系统商品编号
        /// </summary>
        private string _itemno;
        /// <summary>
        /// 商品商码
        /// </summary>
        private string _itembarcode;
        /// <summary>
        /// 商品名称
        /// </summary>
        private string _item_name;
        /// <summary>
        /// 商品价格
        /// </summary>
        private decimal _oldprice;
        /// <summary>
        /// 购买数量
        /// </summary>
        private int _ordernum;
        /// <summary>
        /// 商品总价
        /// </summary>
        private decimal? _itemamt;
        /// <summary>
        /// 计量单位采购量
        /// </summary>
        private decimal? _weight;
        /// <summary>
        /// 销售价格
        /// </summary>
        private decimal _saleprice;
        /// <summary>
        /// 促销编号
        /// </summary>
        private string _plan_no;
        /// <summary>
        /// 商品条码类型
        /// </summary>
        private string _spec_flag;
    }
}
