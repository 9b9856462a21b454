/*
 * Queries sale business statistics by operator, branch and a string date range; unlike the trend
 * requests, it has no integer data type member.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetSaleBusinessStatisticsDataRequest
    {	
        private	 string  _OperatorCode;
        private	 string  _branchNo;
        /// <summary>
        /// Dates pass through as unparsed strings, and this class rejects neither an empty nor a
        /// malformed value.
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
