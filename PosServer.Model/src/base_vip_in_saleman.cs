/*
 * Carries a short member record: card id, name, mobile, a date string and a status string, all
 * with null defaults and plain get/set. All five are data members, so each is serialized under its
 * exact property name.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 进入后的销售员信息
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class base_vip_in_saleman
    {
        #region private 变量

        string _card_id = null;
        string _vip_name = null;
        string _mobile = null;
        /// <summary>
        /// The date is kept as a string and passed through without parsing.
        /// </summary>
        string _oper_date_gi = null;
        /// <summary>
        /// The capital S makes the serialized name Status, not status; base_vip_course uses a
        /// lowercase status, so the two contracts do not share that key.
        /// </summary>
        string _Status = null;

        #endregion

        #region 属性

        [DataMember]
        public string card_id
        {
            get
            {
                return _card_id;
            }
            set
            {
                _card_id = value;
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
        public string oper_date_gi
        {
            get
            {
                return _oper_date_gi;
            }
            set
            {
                _oper_date_gi = value;
            }
        }
        [DataMember]
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }

        #endregion
        
    }
}
