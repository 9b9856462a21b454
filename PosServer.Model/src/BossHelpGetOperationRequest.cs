/*
 * Carries the branch, date range, operator and Price_grant filters for an operation summary query.
 * Every field is a plain string stored as given.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class BossHelpGetOperationRequest
    {
		private string _branchno;
        [DataMember]
        public string branchno
        {
            get { return _branchno; }
            set { _branchno = value; }
        }
		/// <summary>
		/// The start and end dates are strings. Nothing here parses, validates or orders them, so
		/// their format is left to the code that reads them.
		/// </summary>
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
		private string _operid;
        [DataMember]
        public string operid
        {
            get { return _operid; }
            set { _operid = value; }
        }
		/// <summary>
		/// A string, passed through untouched. Nothing here checks its value.
		/// </summary>
		private string _Price_grant;
        [DataMember]
        public string Price_grant
        {
            get { return _Price_grant; }
            set { _Price_grant = value; }
        }
    }
}
