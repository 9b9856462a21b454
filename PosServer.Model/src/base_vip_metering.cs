/*
 * Describes one customer row: customer number, name, mobile, a flag, a server name, two counts,
 * two dates and a branch name. Each of the ten values is a string with a null default and plain
 * get/set access, so counts and dates are neither parsed nor range-checked here. All ten
 * properties are data members under their exact names.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 预约到店顾客查询
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class base_vip_metering
    {
        #region private 变量

        string _cust_no = null;
        string _vip_name = null;
        string _mobile = null;
        /// <summary>
        /// Free text: the class defines no allowed values, so any string is accepted, including
        /// empty or null.
        /// </summary>
        string _stored_flag = null;
        string _server_name = null;
        /// <summary>
        /// consum_count and Ret_num are strings, so arithmetic on them needs parsing, with null and
        /// non-numeric text handled first.
        /// </summary>
        string _consum_count = null;
        /// <summary>
        /// The capital R is kept in the wire name Ret_num.
        /// </summary>
        string _Ret_num = null;
        /// <summary>
        /// approve_date and volid_date are stored as given; no check ensures that one precedes the
        /// other.
        /// </summary>
        string _approve_date = null;
        string _volid_date = null;
        /// <summary>
        /// Declared last, but data contract order is alphabetical regardless of declaration
        /// position.
        /// </summary>
        string _branch_name = null;
        #endregion

        #region 属性

        [DataMember]
        public string cust_no
        {
            get
            {
                return _cust_no;
            }
            set
            {
                _cust_no = value;
            }
        }
        [DataMember]
        public string vip_name
        {
            get
            {
                return _vip_name;
            }
            set
            {
                _vip_name = value;
            }
        }
        [DataMember]
        public string mobile
        {
            get
            {
                return _mobile;
            }
            set
            {
                _mobile = value;
            }
        }
        [DataMember]
        public string stored_flag
        {
            get
            {
                return _stored_flag;
            }
            set
            {
                _stored_flag = value;
            }
        }
        [DataMember]
        public string server_name
        {
            get
            {
                return _server_name;
            }
            set
            {
                _server_name = value;
            }
        }
        [DataMember]
        public string consum_count
        {
            get
            {
                return _consum_count;
            }
            set
            {
                _consum_count = value;
            }
        }
        [DataMember]
        public string Ret_num
        {
            get
            {
                return _Ret_num;
            }
            set
            {
                _Ret_num = value;
            }
        }
        [DataMember]
        public string approve_date
        {
            get
            {
                return _approve_date;
            }
            set
            {
                _approve_date = value;
            }
        }
        [DataMember]
        public string volid_date
        {
            get
            {
                return _volid_date;
            }
            set
            {
                _volid_date = value;
            }
        }

        [DataMember]
        public string branch_name
        {
            get
            {
                return _branch_name;
            }
            set
            {
                _branch_name = value;
            }
        }

        #endregion


    }
}
