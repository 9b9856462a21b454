/*
 * Holds one evaluation line tied to an order number and an item, with three score values and a
 * free-text field. Every value, the scores included, is a string, so no numeric range or format is
 * enforced. A caller that averages or compares scores must parse them and handle null or
 * non-numeric text. All seven properties are data members under their exact names.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 预约顾客评估
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class base_vip_evaluate_detail
    {
        #region private 变量

        /// <summary>
        /// orderno and item_no are plain values; nothing here enforces uniqueness or checks that
        /// the item belongs to the order.
        /// </summary>
        string _orderno = null;
        string _item_no = null;
        string _item_name = null;
        /// <summary>
        /// Scores are text, so in a string comparison "10" sorts before "9"; parse them before
        /// ordering or averaging.
        /// </summary>
        string _score = null;
        string _score_sve = null;
        string _score_env = null;
        string _adultscontent = null;

        #endregion

        #region 属性

        [DataMember]
        public string orderno
        {
            get
            {
                return _orderno;
            }
            set
            {
                _orderno = value;
            }
        }
        [DataMember]
        public string item_no
        {
            get
            {
                return _item_no;
            }
            set
            {
                _item_no = value;
            }
        }
        [DataMember]
        public string item_name
        {
            get
            {
                return _item_name;
            }
            set
            {
                _item_name = value;
            }
        }
        [DataMember]
        public string score
        {
            get
            {
                return _score;
            }
            set
            {
                _score = value;
            }
        }
        [DataMember]
        public string score_sve
        {
            get
            {
                return _score_sve;
            }
            set
            {
                _score_sve = value;
            }
        }
        [DataMember]
        public string score_env
        {
            get
            {
                return _score_env;
            }
            set
            {
                _score_env = value;
            }
        }

        [DataMember]
        public string adultscontent
        {
            get
            {
                return _adultscontent;
            }
            set
            {
                _adultscontent = value;
            }
        }

        #endregion

    }
}
