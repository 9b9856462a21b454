/*
 * Carries the query for a customer trend analysis as a data-contract message: an operator code, a
 * branch number, an integer data type, and a begin and end date held as plain strings.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetCustomerTrendAnalysisDataRequest
    {	
        private	 string  _OperatorCode;
        private	 string  _branchNo;
        /// <summary>
        /// This is an int, so a sender that omits it yields 0 on the receiving side, and this class
        /// does no range check on it.
        /// </summary>
        private	 int  _dataType;
        /// <summary>
        /// Dates travel as strings, so no format is checked here, and both ends must agree on one.
        /// </summary>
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
