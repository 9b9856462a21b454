/*
 * Serializable data shapes for branch sales and operation queries: each request class holds filter
 * values as strings, and each response wraps a list of row objects in lstData. Every type carries
 * both [Serializable] and [DataContract]. Runtime serialization writes the private fields by name,
 * while data-contract serializers write only the properties marked [DataMember]. All values,
 * including quantities, money, percentages and dates, are strings, so callers do any parsing and
 * formatting. No member is validated or initialized, so each one, including the lists, starts as
 * null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    /// <summary>
    /// One sales row per branch; branch_percent is text, so any arithmetic on it must first parse
    /// it and cope with null or non-numeric values.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class SaleSort
    {
        /// <summary>
        /// Runtime serialization stores these fields under their own names, so renaming a field
        /// breaks data saved or sent in that format even when the property names stay the same.
        /// </summary>
        private string _branch_no;
        private string _branch_name;
        private string _sale_qnty;
        private string _sale_money;
        private string _branch_percent;
        /// <summary>
        /// Data-contract serializers name the member after the property, so the wire name is
        /// branch_no rather than _branch_no, and renaming a property changes what clients see.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string branch_no { get => _branch_no; set => _branch_no = value; }
        [System.Runtime.Serialization.DataMember]
        public string branch_name { get => _branch_name; set => _branch_name = value; }
        [System.Runtime.Serialization.DataMember]
        public string sale_qnty { get => _sale_qnty; set => _sale_qnty = value; }
        [System.Runtime.Serialization.DataMember]
        public string sale_money { get => _sale_money; set => _sale_money = value; }
        [System.Runtime.Serialization.DataMember]
        public string branch_percent { get => _branch_percent; set => _branch_percent = value; }
    }

    /// <summary>
    /// Filters for the abnormal query; date_fm and date_to are plain strings with no format or
    /// order check here, so a range whose start is after its end passes through unchanged.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetAbnormalRequest
    {
        private string _branchno;
        private string _oper_id;
        private string _date_fm;
        private string _date_to;
        [System.Runtime.Serialization.DataMember]
        public string branchno { get => _branchno; set => _branchno = value; }
        [System.Runtime.Serialization.DataMember]
        public string oper_id { get => _oper_id; set => _oper_id = value; }
        [System.Runtime.Serialization.DataMember]
        public string date_fm { get => _date_fm; set => _date_fm = value; }
        [System.Runtime.Serialization.DataMember]
        public string date_to { get => _date_to; set => _date_to = value; }
    }
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetAbnormalResponse
    {
        /// <summary>
        /// Null until assigned, so a response built without setting it serializes a null list
        /// rather than an empty one, and readers must check before iterating.
        /// </summary>
        private List<abnormal> _lstData;
        [System.Runtime.Serialization.DataMember]
        public List<abnormal> lstData { get => _lstData; set => _lstData = value; }
    }
    /// <summary>
    /// One row of abnormal-operation totals; oper_count and oper_money are strings, so summing rows
    /// requires parsing each value.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class abnormal
    {
        private string _oper_type;
        private string _oper_name;
        private string _oper_count;
        private string _oper_money;
        [System.Runtime.Serialization.DataMember]
        public string oper_type { get => _oper_type; set => _oper_type = value; }
        [System.Runtime.Serialization.DataMember]
        public string oper_name { get => _oper_name; set => _oper_name = value; }
        [System.Runtime.Serialization.DataMember]
        public string oper_count { get => _oper_count; set => _oper_count = value; }
        [System.Runtime.Serialization.DataMember]
        public string oper_money { get => _oper_money; set => _oper_money = value; }
    }

    /// <summary>
    /// Same four filters as BossHelpGetAbnormalRequest plus item_clsno and sort_no; the two types
    /// share no base class, so a change to a common filter has to be made in both.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetSaleClsRequest
    {
        private string _branchno;
        private string _oper_id;
        private string _date_fm;
        private string _date_to;
        private string _item_clsno;
        private string _sort_no;
        [System.Runtime.Serialization.DataMember]
        public string branchno { get => _branchno; set => _branchno = value; }
        [System.Runtime.Serialization.DataMember]
        public string oper_id { get => _oper_id; set => _oper_id = value; }
        [System.Runtime.Serialization.DataMember]
        public string date_fm { get => _date_fm; set => _date_fm = value; }
        [System.Runtime.Serialization.DataMember]
        public string date_to { get => _date_to; set => _date_to = value; }
        [System.Runtime.Serialization.DataMember]
        public string item_clsno { get => _item_clsno; set => _item_clsno = value; }
        [System.Runtime.Serialization.DataMember]
        public string sort_no { get => _sort_no; set => _sort_no = value; }
    }
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetSaleClsResponse
    {
        /// <summary>
        /// As in the other responses, the list is never created here and stays null until a caller
        /// assigns it.
        /// </summary>
        private List<SaleCls> _lstData;
        [System.Runtime.Serialization.DataMember]
        public List<SaleCls> lstData { get => _lstData; set => _lstData = value; }

    }
    /// <summary>
    /// One row per item class; profit_amt sits beside sale_money as text, so any margin figure has
    /// to be computed from parsed values.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class SaleCls
    {
        private string _item_clsno;
        private string _item_clsname;
        private string _sale_money;
        private string _sale_qnty;
        private string _profit_amt;
        [System.Runtime.Serialization.DataMember]
        public string item_clsno { get => _item_clsno; set => _item_clsno = value; }
        [System.Runtime.Serialization.DataMember]
        public string item_clsname { get => _item_clsname; set => _item_clsname = value; }
        [System.Runtime.Serialization.DataMember]
        public string sale_money { get => _sale_money; set => _sale_money = value; }
        [System.Runtime.Serialization.DataMember]
        public string sale_qnty { get => _sale_qnty; set => _sale_qnty = value; }
        [System.Runtime.Serialization.DataMember]
        public string profit_amt { get => _profit_amt; set => _profit_amt = value; }
    }
    /// <summary>
    /// Unlike the other requests, this one takes a single oper_Date instead of a range and spells
    /// its branch field branch_no, not branchno, so clients must use each request's exact member
    /// names.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetSaleDayRequest
    {
        private string _oper_Date;
        private string _branch_no;
        private string _oper_id;
        private string _oper_type;
        [System.Runtime.Serialization.DataMember]
        public string oper_Date { get => _oper_Date; set => _oper_Date = value; }
        [System.Runtime.Serialization.DataMember]
        public string branch_no { get => _branch_no; set => _branch_no = value; }
        [System.Runtime.Serialization.DataMember]
        public string oper_id { get => _oper_id; set => _oper_id = value; }
        [System.Runtime.Serialization.DataMember]
        public string oper_type { get => _oper_type; set => _oper_type = value; }
    }
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetSaleDayResponse
    {
        /// <summary>
        /// Holds SaleDay rows and is null unless assigned.
        /// </summary>
        private List<SaleDay> _lstData;
        [System.Runtime.Serialization.DataMember]
        public List<SaleDay> lstData { get => _lstData; set => _lstData = value; }
    }

}
