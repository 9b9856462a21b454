/*
 * Carries a seat trend analysis query with an operator code, a branch number, an integer data type
 * and begin and end dates. Each is a data member serialized under its property name.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetSeatTrendAnalysisDataRequest
    {	
        /// <summary>
        /// Renaming any of these properties changes the serialized member name, so a sender still
        /// using the old name would see the value fall back to its default.
        /// </summary>
        private	 string  _OperatorCode;
        private	 string  _branchNo;
        private	 int  _dataType;
        private	 string  _beginDate;
        private	 string  _endDate;


        [DataMember]
        public string OperatorCode
        {
            get { return _OperatorCode ; }
            set { _OperatorCode = value; }
        }
        [DataMember]
        public string branchNo
        {
            get { return _branchNo ; }
            set { _branchNo = value; }
        }
        [DataMember]
        public int dataType
        {
            get { return _dataType ; }
            set { _dataType = value; }
        }
        [DataMember]
        public string beginDate
        {
            get { return _beginDate ; }
            set { _beginDate = value; }
        }
        [DataMember]
        public string endDate
        {
            get { return _endDate ; }
            set { _endDate = value; }
        }
    }
}
