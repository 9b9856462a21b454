/*
 * Holds one row of codes and their text for serialization: three pairs, each matching a code
 * string with a text string. All six properties are plain get/set wrappers over private fields
 * marked for DataContractSerializer. None of them checks that a code and its text belong together
 * or that the three pairs are consistent with one another.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    /// <summary>
    /// 会员购物频率
    /// </summary>
    [DataContract, Serializable]
    public class base_visit_type_query
    {
        /// <summary>
        /// Codes are strings, so leading zeros are kept and codes compare as text: under ordinal
        /// comparison, "10" sorts before "9".
        /// </summary>
        private string _visit_typeno;
        /// <summary>
        /// 代码/// </summary>
        [DataMember]
        public string visit_typeno
        {
            set { _visit_typeno = value; }
            get { return _visit_typeno; }
        }
        private string _visit_type;
        /// <summary>
        /// 中文/// </summary>
        [DataMember]
        public string visit_type
        {
            set { _visit_type = value; }
            get { return _visit_type; }
        }
        private string _visit_subjectno;
        /// <summary>
        /// 代码/// </summary>
        [DataMember]
        public string visit_subjectno
        {
            set { _visit_subjectno = value; }
            get { return _visit_subjectno; }
        }
        private string _visit_subject;
        /// <summary>
        /// 中文/// </summary>
        [DataMember]
        public string visit_subject
        {
            set { _visit_subject = value; }
            get { return _visit_subject; }
        }
        private string _visit_detailno;
        /// <summary>
        /// 代码/// </summary>
        [DataMember]
        public string visit_detailno
        {
            set { _visit_detailno = value; }
            get { return _visit_detailno; }
        }
        /// <summary>
        /// Unset properties stay null, so a row filled with only codes serializes null text fields.
        /// </summary>
        private string _visit_detail;
        /// <summary>
        /// 中文/// </summary>
        [DataMember]
        public string visit_detail
        {
            set { _visit_detail = value; }
            get { return _visit_detail; }
        }
    }
}
