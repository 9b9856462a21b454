/*
 * Carries the branch, date range and payment type filters for a payment-flow analysis query. Every
 * field is an unchecked string.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class BossHelpGetPayflowAnalysisRequest
    {
		private string _branchno;
        [DataMember]
        public string branchno
        {
            get { return _branchno; }
            set { _branchno = value; }
        }
		private string _start_date;
        [DataMember]
        public string start_date
        {
            get { return _start_date; }
            set { _start_date = value; }
        }
		private string _end_date;
        [DataMember]
        public string end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }
		/// <summary>
		/// Stored as given. Nothing here maps or validates the values it may hold.
		/// </summary>
		private string _pay_type;
        [DataMember]
        public string pay_type
        {
            get { return _pay_type; }
            set { _pay_type = value; }
        }
    }
}
