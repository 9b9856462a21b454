/*
 * Holds one per-item evaluation record as a flat serializable data object. Its first eight
 * properties match base_vip_sale_evaluate in name, type and order. In place of the two score
 * fields and iseval, it has order_date, sale_man, a single score and item_no, so each record can
 * carry an item number. All twelve properties are DataMember-marked plain get/set wrappers over
 * private string fields, with no validation.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 会员评价
    /// </summary>
    [DataContract, Serializable]
    public class base_vip_sale_evaluate_item
    {
        private string _shopid;
        [DataMember]
        public string shopid
        {
            set { _shopid = value; }
            get { return _shopid; }
        }
        private string _openid;
        [DataMember]
        public string openid
        {
            set { _openid = value; }
            get { return _openid; }
        }
        private string _orderno;
        [DataMember]
        public string orderno
        {
            set { _orderno = value; }
            get { return _orderno; }
        }
        private string _branch_no;
        [DataMember]
        public string branch_no
        {
            set { _branch_no = value; }
            get { return _branch_no; }
        }
        private string _adultscontent;
        [DataMember]
        public string adultscontent
        {
            set { _adultscontent = value; }
            get { return _adultscontent; }
        }
        private string _oper_date;
        [DataMember]
        public string oper_date
        {
            set { _oper_date = value; }
            get { return _oper_date; }
        }
        private string _oper_man;
        [DataMember]
        public string oper_man
        {
            set { _oper_man = value; }
            get { return _oper_man; }
        }
        private string _opertel;
        [DataMember]
        public string opertel
        {
            set { _opertel = value; }
            get { return _opertel; }
        }
        /// <summary>
        /// order_date sits beside oper_date and both are strings, so no format or ordering between
        /// the two is checked.
        /// </summary>
        private string _order_date;
        [DataMember]
        public string order_date
        {
            set { _order_date = value; }
            get { return _order_date; }
        }
        private string _sale_man;
        [DataMember]
        public string sale_man
        {
            set { _sale_man = value; }
            get { return _sale_man; }
        }
        /// <summary>
        /// score is a string, so a numeric comparison or average over it needs parsing by the
        /// caller, and a null or non-numeric value passes through unchanged.
        /// </summary>
        private string _score;
        [DataMember]
        public string score
        {
            set { _score = value; }
            get { return _score; }
        }
        /// <summary>
        /// Left unset, item_no serializes as null, like every other property in this class.
        /// </summary>
        private string _item_no;
        [DataMember]
        public string item_no
        {
            set { _item_no = value; }
            get { return _item_no; }
        }

    }
}
