/*
 * Holds one evaluation record as a flat data-transfer object with eleven string properties. Each
 * property is a plain get/set over its own private field, with no logic, validation or shared
 * state, so values are stored and returned exactly as assigned. The DataContract and DataMember
 * attributes let DataContractSerializer carry every property. Serializable also allows field-based
 * binary serialization. When both attributes are present, DataContractSerializer follows the data
 * contract.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    /// <summary>
    /// 会员评价
    /// </summary>
    [DataContract, Serializable]
    public class base_vip_sale_evaluate
    {
        /// <summary>
        /// Unassigned string fields stay null, so a serialized instance carries null for any
        /// property the caller never set.
        /// </summary>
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
        /// <summary>
        /// The date is kept as a string with no format enforced, so whoever writes and reads this
        /// object must agree on the format themselves.
        /// </summary>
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
        /// score_sve and score_env are strings rather than numbers, so no parsing or range check
        /// happens here and whatever text a caller assigns is serialized unchanged.
        /// </summary>
        private string _score_sve;
        [DataMember]
        public string score_sve
        {
            set { _score_sve = value; }
            get { return _score_sve; }
        }
        private string _score_env;
        [DataMember]
        public string score_env
        {
            set { _score_env = value; }
            get { return _score_env; }
        }
        /// <summary>
        /// iseval is also free text rather than a bool, so the model imposes no fixed set of values
        /// on it.
        /// </summary>
        private string _iseval;
        [DataMember]
        public string iseval
        {
            set { _iseval = value; }
            get { return _iseval; }
        }

    }
}
