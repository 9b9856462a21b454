/*
 * Describes an item sale summary query sent as a data contract, with the same five members as the
 * trend requests: operator, branch, integer data type and a string date range.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetItemSaleSummaryDataRequest
    {	
        private	 string  _OperatorCode;
        private	 string  _branchNo;
        /// <summary>
        /// Defaults to 0 when absent from the message, and any int is accepted because this class
        /// performs no check.
        /// </summary>
        private	 int  _dataType;
        /// <summary>
        /// Begin and end dates are free-form strings that this class neither parses nor orders, so
        /// an end before the begin passes through unchanged.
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
