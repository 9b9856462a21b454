/*
 * Defines a request and response for fetching branch records. The request is a set of free-form
 * strings with snake_case member names, and the response wraps a list of base_t_branch_info rows.
 * No value is parsed or checked here. The time bounds stay raw strings, unlike the DateTime range
 * used by the other request classes.
 */
namespace PosServer.Model
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    [System.Serializable]
    [DataContract]
    public class  BossGetBranchDataRequest
    {
        /// <summary>
        /// oper_type and by_type are opaque strings passed through unchanged; this class enforces
        /// no allowed values.
        /// </summary>
        private string _operType;
        [DataMember]
        public string oper_type { get { return _operType; } set { _operType = value; } }
        private string _byType;
        [DataMember]
        public string by_type{ get { return _byType; } set { _byType = value; }}
        private string _timeBegin;
        [DataMember]
        public string time_begin { get { return _timeBegin; } set { _timeBegin = value; } }
        private string _timeEnd;
        [DataMember]
        public string time_end { get { return _timeEnd; } set { _timeEnd = value; } }
        private string _itemNo;
        [DataMember]
        public string item_no { get { return _itemNo; } set { _itemNo = value; } }
        private string _branchNo;
        [DataMember]
        public string branch_no { get { return _branchNo; } set { _branchNo = value; } }
    }
    [System.Serializable]
    [DataContract]
    public class BossGetBranchDataResponse
    {
        /// <summary>
        /// Null until assigned, because no constructor creates the list, so code reading lstData
        /// must handle null.
        /// </summary>
        private List<base_t_branch_info> _lstData;
        [DataMember]
        public List<base_t_branch_info> lstData { get {return _lstData;} set { _lstData = value;} }
    }

    public class base_t_branch_info
    {
        private string _branchNo;
        [DataMember]
        public string branch_no { get { return _branchNo; } set { _branchNo = value; } }
        private string _branchName;
        [DataMember]
        public string branch_name { get { return _branchName; } set { _branchName = value; } }
        private string _provice;
        [DataMember]
        public string provice { get { return _provice; } set { _provice = value; } }
        private string _city;
        [DataMember]
        public string city { get { return _city; } set { _city = value; } }
        private string _branchAddress;
        [DataMember]
        public string branch_address { get { return _branchAddress; } set { _branchAddress = value; } }
        private string _tel;
        [DataMember]
        public string tel { get { return _tel; } set { _tel = value; } }
    }
}
