/*
 * Holds one member stored-value record: card_id, openid and wx_flow_no identifiers, operation type
 * and date, amounts, branch, and a processing flag, all as plain get/set properties. With
 * [DataContract] on the class, DataContract serializers and Newtonsoft.Json both write only
 * [DataMember] properties, so card_pwd stays out of their output.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    /// <summary>
    /// base_wxsf_member_save_list
    ///实体类    
    /// </summary> 
    [Serializable]
    [DataContract]
    public class base_wxsf_member_save_list
    {
        #region Model

        private string _flow_no;
        [DataMember]
        public string flow_no
        {
            get { return _flow_no; }
            set
            {
                _flow_no = value;
            }
        }
        private string _card_id;
        [DataMember]
        public string card_id
        {
            get { return _card_id; }
            set { _card_id = value; }
        }
        private string _openid;
        [DataMember]
        public string openid
        {
            get { return _openid; }
            set { _openid = value; }
        }
        private string _oper_type;
        [DataMember]
        public string oper_type
        {
            get { return _oper_type; }
            set { _oper_type = value; }
        }
        private string _oper_date;
        [DataMember]
        public string oper_date
        {
            get { return _oper_date; }
            set { _oper_date = value; }
        }
        /// <summary>
        /// A decimal that reads as 0 when unset, so a missing amount cannot be told apart from a
        /// real zero.
        /// </summary>
        private decimal _amt;
        [DataMember]
        public decimal amt
        {
            get { return _amt; }
            set { _amt = value; }
        }
        /// <summary>
        /// A string flag rather than a bool, so its allowed values are whatever the code reading it
        /// compares against.
        /// </summary>
        private string _is_proc;
        [DataMember]
        public string is_proc
        {
            get { return _is_proc; }
            set { _is_proc = value; }
        }
        private string _wx_flow_no;
        [DataMember]
        public string wx_flow_no
        {
            get { return _wx_flow_no; }
            set { _wx_flow_no = value; }
        }       

        /// <summary>
        /// Has no [DataMember], so this value is dropped when the object is serialized through data
        /// contracts and is null after deserialization.
        /// </summary>
        private string _card_pwd;
        public string card_pwd
        {
            get
            {
                return _card_pwd;
            }
            set
            {
                _card_pwd = value;
            }
        }

        private string _branchno;
        /// <summary>
        /// 营业部编号
        /// </summary>
        [DataMember]
        public string branch_no
        {
            get
            {
                return _branchno;
            }
            set
            {
                _branchno = value;
            }
        }

        /// <summary>
        /// Serialized as receipt_amt, taken from the property name. The field's different spelling
        /// never reaches the wire.
        /// </summary>
        private decimal _receipit_amt;
        /// <summary>
        ///  实收
        /// </summary>
        [DataMember]
        public decimal receipt_amt
        {
            get
            {
                return _receipit_amt;
            }
            set
            {
                _receipit_amt = value;
            }
        }
        #endregion Model
    }
}
