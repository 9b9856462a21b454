/*
 * Requests ratio analysis data with the same three members as the revenue ratio request: an
 * operator code, a branch number and a single DateTime.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossRatioAnalysisModelRequest
    {	
        private	 string  _OperatorCode;
        private	 string  _branchNo;
        /// <summary>
        /// Left unset, this holds DateTime.MinValue, which still serializes as a valid date.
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
