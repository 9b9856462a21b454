/*
 * Carries one evaluation row for serialization. It holds store, product, sale, order and seller
 * details as strings, sale_qnty as a decimal, and an attached itemList of
 * base_saleman_item_evaluate entries. Every property is a plain get/set over its own private field
 * marked DataMember, so DataContractSerializer sends all fourteen. None is computed, and no check
 * links the row's item_no or flow_no to the entries in itemList.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    /// <summary>
    /// 会员评论实体类
    /// </summary>
    [DataContract,Serializable]
    public class base_vip_valuate
    {
        /// <summary>
        /// flow_flag and oper_date are unconstrained strings: no set of flag values or date format
        /// is enforced, so producers and consumers must agree on them.
        /// </summary>
        private string _flow_flag;
         [DataMember]
        public string flow_flag
        {
            set { _flow_flag = value; }
            get { return _flow_flag; }
        }
        private string _oper_date;
         [DataMember]
        public string oper_date
        {
            set { _oper_date = value; }
            get { return _oper_date; }
        }
        /// <summary>
        /// branch_no and branch_name are stored independently, so nothing keeps a name in step with
        /// its code. The same holds for item_no and item_name, and for sale_man and sale_name,
        /// below.
        /// </summary>
        private string _branch_no;
        /// <summary>
        /// 门店编码
        /// </summary>
         [DataMember]
        public string branch_no
        {
            get { return _branch_no; }
            set { _branch_no = value; }
        }
        private string _branch_name;
        /// <summary>
        /// 门店名称 
        /// </summary>
         [DataMember]
        public string branch_name
        {
            set { _branch_name = value; }
            get { return _branch_name; }
        }
        private string _item_no;
        /// <summary>
        /// 产品编号 
        /// </summary>
         [DataMember]
        public string item_no
        {
            set { _item_no = value; }
            get { return _item_no; }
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
        /// flow_no and order_no are separate fields, so a row can carry either, both or neither,
        /// and each is null when unset.
        /// </summary>
        private string _flow_no;
        /// <summary>
        /// 销售单号 
        /// </summary>
         [DataMember]
        public string flow_no
        {
            set { _flow_no = value; }
            get { return _flow_no; }
        }
        private string _order_no;
        /// <summary>
        /// 订单编号
        /// </summary>
         [DataMember]
        public string order_no
        {
            set { _order_no = value; }
            get { return _order_no; }
        }
        private string _sale_man;
        /// <summary>
        /// 导购员编号 
        /// </summary>
         [DataMember]
        public string sale_man
        {
            set { _sale_man = value; }
            get { return _sale_man; }
        }
        private string _sale_name;
        /// <summary>
        /// 导购员名称
        /// </summary>
         [DataMember]
        public string sale_name
        {
            set { _sale_name = value; }
            get { return _sale_name; }
        }
        /// <summary>
        /// sale_qnty is decimal, so it defaults to 0 when unset and accepts fractional quantities
        /// such as 1.5.
        /// </summary>
        private decimal _sale_qnty;
        /// <summary>
        /// 销售数量
        /// </summary>
         [DataMember]
        public decimal sale_qnty
        {
            set { _sale_qnty = value; }
            get { return _sale_qnty; }
        }
        private string _sell_way;
        /// <summary>
        /// 销售类型
        /// </summary>
         [DataMember]
        public string sell_way
        {
            set { _sell_way = value; }
            get { return _sell_way; }
        }
        private string _gift_info;
        /// <summary>
        /// 其他
        /// </summary>
         [DataMember]
        public string gift_info
        {
            set { _gift_info = value; }
            get { return _gift_info; }
        }

        /// <summary>
        /// _itemList starts null, so consumers must check it before iterating. The setter keeps the
        /// caller's list reference, so entries added to that list after assignment also change what
        /// this object serializes.
        /// </summary>
        private List<base_saleman_item_evaluate> _itemList;
        [DataMember]
        public List<base_saleman_item_evaluate> itemList 
        {
            get { return _itemList; }
            set { _itemList = value; }

        }
    }
}
