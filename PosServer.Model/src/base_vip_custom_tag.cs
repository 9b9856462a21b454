/*
 * Carries one tag entry as five string values with plain get/set access and no checks. All five
 * properties are data members, so each crosses the data contract under its own name, and any unset
 * value arrives as null.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 预约顾客特征
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class base_vip_custom_tag
    {
        #region private 变量

        /// <summary>
        /// These fields are what [Serializable] field-based serialization copies; the properties
        /// below only pass values through.
        /// </summary>
        string _code_id = null;
        string _code_name = null;
        string _size_group_id = null;
        string _type_name = null;
        string _memo = null;

        #endregion

        #region 属性

        [DataMember]
        public string code_id
        {
            get
            {
                return _code_id;
            }
            set
            {
                _code_id = value;
            }
        }
        [DataMember]
        public string code_name
        {
            get
            {
                return _code_name;
            }
            set
            {
                _code_name = value;
            }
        }

        /// <summary>
        /// Stored beside code_id with no lookup or validation linking the two.
        /// </summary>
        [DataMember]
        public string size_group_id
        {
            get
            {
                return _size_group_id;
            }
            set
            {
                _size_group_id = value;
            }
        }
        [DataMember]
        public string type_name
        {
            get
            {
                return _type_name;
            }
            set
            {
                _type_name = value;
            }
        }

        [DataMember]
        public string memo
        {
            get
            {
                return _memo;
            }
            set
            {
                _memo = value;
            }
        }

        #endregion

    }
}
