/*
 * Requests revenue ratio data for one operator and branch at a single point in time, passed as a
 * DateTime rather than a string range.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetRevenueRatioDataRequest
    {	
        private	 string  _OperatorCode;
        private	 string  _branchNo;
        /// <summary>
        /// DateTime is a value type, so an omitted date arrives as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private	 DateTime  _dt;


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
        public DateTime dt
        {
            get { return _dt ; }
            set { _dt = value; }
        }
    }
}
