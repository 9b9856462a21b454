/*
 * Carries item sale detail as a list of Itemsaledetail rows, each a flat record of one sale line:
 * flow and branch identifiers, the item, its source, sale and cost prices, quantity and money,
 * sell_way, operator and sale_man, dates, card and plan numbers and a memo. Every value, including
 * prices, quantities and dates, is a string, so this code does no arithmetic or formatting; the
 * producer decides the text and the reader must parse it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetItemsaledetailResponse
    {
        /// <summary>
        /// Null until assigned; a response built without rows, or read from a message lacking the
        /// element, yields null rather than an empty list.
        /// </summary>
        private List<Itemsaledetail> _lstData;
        [DataMember]
        public List<Itemsaledetail> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }

    }

    [Serializable]
    [DataContract]
    public class Itemsaledetail
    {
        /// <summary>
        /// With no Order set on any [DataMember], DataContractSerializer writes these members in
        /// alphabetical order of their names rather than in declaration order, and its reader
        /// expects that order.
        /// </summary>
        private string _flow_id;
        private string _flow_no;
        private string _branch_no;
        private string _item_no;
        private string _item_name;
        /// <summary>
        /// source_price, sale_price and cost_price are separate strings; nothing here relates them,
        /// so any discount or margin must be computed by the reader after parsing each.
        /// </summary>
        private string _source_price;
        private string _sale_price;
        private string _cost_price;
        /// <summary>
        /// sale_qnty and sale_money are likewise strings; no product of quantity and price is
        /// enforced between them.
        /// </summary>
        private string _sale_qnty;
        private string _sale_money;
        private string _sell_way;
        private string _oper_id;
        private string _sale_man;
        private string _oper_date;
        /// <summary>
        /// card_id and card_no are two independent members; either may be set without the other.
        /// </summary>
        private string _card_id;
        private string _card_no;
        private string _plan_no;
        private string _memo;
        private string _update_date;

        [DataMember]
        public string flow_id
        {
            get { return _flow_id; }
            set { _flow_id = value; }
        }
        [DataMember]
        public string flow_no
        {
            get { return _flow_no; }
            set { _flow_no = value; }
        }
        [DataMember]
        public string branch_no
        {
            get { return _branch_no; }
            set { _branch_no = value; }
        }
        [DataMember]
        public string item_no
        {
            get { return _item_no; }
            set { _item_no = value; }
        }
        [DataMember]
        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }
        [DataMember]
        public string source_price
        {
            get { return _source_price; }
            set { _source_price = value; }
        }
        [DataMember]
        public string sale_price
        {
            get { return _sale_price; }
            set { _sale_price = value; }
        }
        [DataMember]
        public string cost_price
        {
            get { return _cost_price; }
            set { _cost_price = value; }
        }
        [DataMember]
        public string sale_qnty
        {
            get { return _sale_qnty; }
            set { _sale_qnty = value; }
        }
        [DataMember]
        public string sale_money
        {
            get { return _sale_money; }
            set { _sale_money = value; }
        }
        [DataMember]
        public string sell_way
        {
            get { return _sell_way; }
            set { _sell_way = value; }
        }
        [DataMember]
        public string oper_id
        {
            get { return _oper_id; }
            set { _oper_id = value; }
        }
        [DataMember]
        public string sale_man
        {
            get { return _sale_man; }
            set { _sale_man = value; }
        }
        [DataMember]
        public string oper_date
        {
            get { return _oper_date; }
            set { _oper_date = value; }
        }
        [DataMember]
        public string card_id
        {
            get { return _card_id; }
            set { _card_id = value; }
        }
        [DataMember]
        public string card_no
        {
            get { return _card_no; }
            set { _card_no = value; }
        }
        [DataMember]
        public string plan_no
        {
            get { return _plan_no; }
            set { _plan_no = value; }
        }
        [DataMember]
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        [DataMember]
        public string update_date
        {
            get { return _update_date; }
            set { _update_date = value; }
        }
    }
}
