using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// 零售明细表
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_t_rm_saleflow
    {
        #region Model

        /// <summary>
        /// 门店代码
        /// </summary>
        [DataMember]
        public string branch_no
        {
            // Here the setter is listed before the getter. The order has no effect on behaviour or
            // on serialization.
            set { _branch_no = value; }
            get { return _branch_no; }
        }

        /// <summary>
        /// 门店名称
        /// </summary>
        [DataMember]
        public string branch_name
        {
            set { _branch_name = value; }
            get { return _branch_name; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        [DataMember]
        public string item_no
        {
            set { _item_no = value; }
            get { return _item_no; }
        }

        /// <summary>
        /// 商品中文描述
        /// </summary>
        [DataMember]
        public string item_name
        {
            set { _item_name = value; }
            get { return _item_name; }
        }

        /// <summary>
        /// 大类代码
        /// </summary>
        [DataMember]
        public string item_clsno
        {
            // Without an Order on DataMember, DataContractSerializer writes members alphabetically
            // by name, not in the order they are declared here.
            set { _item_clsno = value; }
            get { return _item_clsno; }
        }

        /// <summary>
        /// 大类名称
        /// </summary>
        [DataMember]
        public string item_clsname
        {
            set { _item_clsname = value; }
            get { return _item_clsname; }
        }

        /// <summary>
        /// 品牌代码
        /// </summary>
        [DataMember]
        public string item_band
        {
            set { _item_band = value; }
            get { return _item_band; }
        }

        /// <summary>
        /// 品牌名称
        /// </summary>
        [DataMember]
        public string item_brandname
        {
            set { _item_brandname = value; }
            get { return _item_brandname; }
        }

        /// <summary>
        /// 原价
        /// </summary>
        [DataMember]
        public decimal source_price
        {
            // Both prices are stored as given, and no relation between them is enforced here.
            set { _source_price = value; }
            get { return _source_price; }
        }

        /// <summary>
        /// 零售价
        /// </summary>
        [DataMember]
        public decimal sale_price
        {
            set { _sale_price = value; }
            get { return _sale_price; }
        }

        /// <summary>
        /// 总销售数量
        /// </summary>
        [DataMember]
        public decimal sale_qnty
        {
            // The quantity is decimal, so fractional quantities such as 0.75 can be held. A
            // negative value is not rejected.
            set { _sale_qnty = value; }
            get { return _sale_qnty; }
        }

        /// <summary>
        /// 零售金额
        /// </summary>
        [DataMember]
        public decimal sale_money
        {
            // Nothing ties sale_money to sale_price times sale_qnty. A line with sale_price 12.50
            // and sale_qnty 3 holds 37.50 only if the producer sets it.
            set { _sale_money = value; }
            get { return _sale_money; }
        }
        /// <summary>
        /// 营业日
        /// </summary>
        [DataMember]
        public DateTime oper_date
        {
            // When unset, this is DateTime.MinValue. Because it is a DateTime it also carries a
            // time of day, so grouping by business day needs its Date part.
            set { _oper_date = value; }
            get { return _oper_date; }
        }
        #endregion Model
        /// <summary>
        /// 门店代码
        /// </summary>
        private string _branch_no;

        /// <summary>
        /// 门店名称
        /// </summary>
        private string _branch_name;

        /// <summary>
        /// 商品代码
        /// </summary>
        private string _item_no;

        /// <summary>
        /// 商品中文描述
        /// </summary>
        private string _item_name;

        /// <summary>
        /// 大类代码
        /// </summary>
        private string _item_clsno;

        /// <summary>
        /// 大类名称
        /// </summary>
        private string _item_clsname;

        /// <summary>
        /// 品牌代码
        /// </summary>
        private string _item_band;

        /// <summary>
        /// 品牌名称
        /// </summary>
        private string _item_brandname;

        /// <summary>
        /// 原价
        /// </summary>
        private decimal _source_price;

        /// <summary>
        /// 零售价
        /// </summary>
        private decimal _sale_price;

        /// <summary>
        /// 总销售数量
        /// </summary>
        private decimal _sale_qnty;

        /// <summary>
        /// 零售金额
        /// </summary>
        private decimal _sale_money;

        /// <summary>
        /// 营业日
        /// </summary>
        private DateTime _oper_date;
    }
}
