/*
 * Carries four serializable values, a description, a branch name, a decimal sale quantity and an
 * operation date kept as text, with no logic beyond plain field-backed getters and setters.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class base_jc_detail_query
    {
        string _describe;
        [DataMember]
        public string describe
        {
            get { return _describe; }
            set { _describe = value; }
        }
        string _branch_name;
        [DataMember]
        public string branch_name
        {
            get { return _branch_name; }
            set { _branch_name = value; }
        }
        decimal _sale_qnty;
        [DataMember]
        public decimal sale_qnty
        {
            get { return _sale_qnty; }
            set { _sale_qnty = value; }
        }
        /// <summary>
        /// Being a string, oper_date follows no enforced date format.
        /// </summary>
        string _oper_date;
        [DataMember]
        public string oper_date
        {
            get { return _oper_date; }
            set { _oper_date = value; }
        }
    }
}
