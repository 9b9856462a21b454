/*
 * Carries a smaller record with flow number, item number and name, two quantities and an operation
 * date as text, using the same property names and types as the matching members of base_jc_query.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class base_jc_query_2
    {
        string _flow_no;
        [DataMember]
        public string flow_no
        {
            get { return _flow_no; }
            set { _flow_no = value; }
        }

        string _item_no;
        [DataMember]
        public string item_no
        {
            get { return _item_no; }
            set { _item_no = value; }
        }

        decimal _take_qnty;
        [DataMember]
        public decimal take_qnty
        {
            get { return _take_qnty; }
            set { _take_qnty = value; }
        }
        /// <summary>
        /// left_qty keeps this spelling in both classes, so both serialize it under an identical
        /// name; neither class recalculates it from take_qnty.
        /// </summary>
        decimal _left_qty;
        [DataMember]
        public decimal left_qty
        {
            get { return _left_qty; }
            set { _left_qty = value; }
        }

        string _oper_date;
        [DataMember]
        public string oper_date
        {
            get { return _oper_date; }
            set { _oper_date = value; }
        }
        string _item_name;
        [DataMember]
        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }
    }
}
