/*
 * Holds the parameters of a revenue analysis query in the same five-member shape as the customer
 * trend, seat trend and item summary requests. They are separate classes, so a change to one shape
 * does not carry over to the others.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetRevenueAnalysisDataRequest
    {	
        private	 string  _OperatorCode;
        private	 string  _branchNo;
        /// <summary>
        /// An integer selector with no validation here; when the sender leaves it out, the receiver
        /// sees 0.
        /// </summary>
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
