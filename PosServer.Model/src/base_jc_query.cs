/*
 * Carries one flat record of flow, branch, item, price, quantity, operator, salesperson, item
 * class, brand and card values for serialized transfer. Every property is a plain get/set over a
 * private field, so nothing is validated or derived: values arrive exactly as the sender set them,
 * and strings default to null and decimals to zero when absent. Names on the wire come from the
 * property names under data contract serialization, while [Serializable] serialization uses the
 * private field names, so renaming either breaks compatibility with existing peers.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// With no Name or Namespace on the attribute, the contract name is the class name and the
    /// namespace follows the CLR namespace; DataContractSerializer writes members in alphabetical
    /// order since no Order is set, so reordering these declarations does not change the wire
    /// layout.
    /// </summary>
    [DataContract]
    [Serializable]
    public class base_jc_query
    {
        string _flow_no;
        [DataMember]
        public string flow_no
        {
            get { return _flow_no; }
            set { _flow_no = value; }
        }
        string _branch_no;
        [DataMember]
        public string branch_no
        {
            get { return _branch_no; }
            set { _branch_no = value; }
        }

        string _branch_name;
        [DataMember]
        public string branch_name
        {
            get { return _branch_name; }
            set { _branch_name = value; }
        }
        string _item_no;
        [DataMember]
        public string item_no
        {
            get { return _item_no; }
            set { _item_no = value; }
        }
        /// <summary>
        /// source_price, sale_price and sale_money are independent decimals; no property computes
        /// one of them from another, so any relation among them depends on whoever fills the
        /// object.
        /// </summary>
        decimal _source_price;
        [DataMember]
        public decimal source_price
        {
            get { return _source_price; }
            set { _source_price = value; }
        }
        decimal _sale_price;
        [DataMember]
        public decimal sale_price
        {
            get { return _sale_price; }
            set { _sale_price = value; }
        }
        decimal _sale_money;
        [DataMember]
        public decimal sale_money
        {
            get { return _sale_money; }
            set { _sale_money = value; }
        }
        /// <summary>
        /// jc_qnty, take_qnty and left_qty are stored as given, and left_qty is not recalculated
        /// when take_qnty changes; note the wire name is left_qty, not left_qnty, because it
        /// follows the property name.
        /// </summary>
        decimal _jc_qnty;
        [DataMember]
        public decimal jc_qnty
        {
            get { return _jc_qnty; }
            set { _jc_qnty = value; }
        }
        decimal _take_qnty;
        [DataMember]
        public decimal take_qnty
        {
            get { return _take_qnty; }
            set { _take_qnty = value; }
        }
        decimal _left_qty;
        [DataMember]
        public decimal left_qty
        {
            get { return _left_qty; }
            set { _left_qty = value; }
        }
        string _oper_id;
        [DataMember]
        public string oper_id
        {
            get { return _oper_id; }
            set { _oper_id = value; }
        }
        string _oper_name;
        [DataMember]
        public string oper_name
        {
            get { return _oper_name; }
            set { _oper_name = value; }
        }
        string _sale_man;
        [DataMember]
        public string sale_man
        {
            get { return _sale_man; }
            set { _sale_man = value; }
        }
        string _sale_name;
        [DataMember]
        public string sale_name
        {
            get { return _sale_name; }
            set { _sale_name = value; }
        }
        /// <summary>
        /// oper_date is a string rather than DateTime, so its format is whatever the sender wrote,
        /// and sorting or comparing it works on text.
        /// </summary>
        string _oper_date;
        [DataMember]
        public string oper_date
        {
            get { return _oper_date; }
            set { _oper_date = value; }
        }
        string _item_subno;
        [DataMember]
        public string item_subno
        {
            get { return _item_subno; }
            set { _item_subno = value; }
        }
        string _item_clsno;
        [DataMember]
        public string item_clsno
        {
            get { return _item_clsno; }
            set { _item_clsno = value; }
        }
        string _item_clsname;
        [DataMember]
        public string item_clsname
        {
            get { return _item_clsname; }
            set { _item_clsname = value; }
        }
        string _item_name;
        [DataMember]
        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }
        string _item_size;
        [DataMember]
        public string item_size
        {
            get { return _item_size; }
            set { _item_size = value; }
        }
        string _item_brand;
        [DataMember]
        public string item_brand
        {
            get { return _item_brand; }
            set { _item_brand = value; }
        }
        string _brand_name;
        [DataMember]
        public string brand_name
        {
            get { return _brand_name; }
            set { _brand_name = value; }
        }
        /// <summary>
        /// card_id, card_no, card_name and mobile are plain strings that stay null unless set.
        /// </summary>
        string _card_id;
        [DataMember]
        public string card_id
        {
            get { return _card_id; }
            set { _card_id = value; }
        }
        string _card_no;
        [DataMember]
        public string card_no
        {
            get { return _card_no; }
            set { _card_no = value; }
        }
        string _card_name;
        [DataMember]
        public string card_name
        {
            get { return _card_name; }
            set { _card_name = value; }
        }
        string _mobile;
        [DataMember]
        public string mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
    }
}
