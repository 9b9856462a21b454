/*
 * Holds the inputs of an Upt analysis query: branchno, a start_date to end_date range, operid and
 * Price_grant, as strings stored without checks.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetUptAnalysisRequest
    {
        /// <summary>
        /// The data contract names come from the properties, not from these private fields.
        /// </summary>
        private string _branchno;
        private string _start_date;
        private string _end_date;
        private string _operid;
        private string _Price_grant;

        [DataMember]
        public string branchno
        {
            get { return _branchno; }
            set { _branchno = value; }
        }
        [DataMember]
        public string start_date
        {
            get { return _start_date; }
            set { _start_date = value; }
        }
        [DataMember]
        public string end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }
        [DataMember]
        public string operid
        {
            get { return _operid; }
            set { _operid = value; }
        }
        /// <summary>
        /// Serialized under the name Price_grant, capital P, matching
        /// BossHelpGetItemsaledetailRequest but not the price_grant member of
        /// BossHelpGetBranchsaleRankingRequest.
        /// </summary>
        [DataMember]
        public string Price_grant
        {
            get { return _Price_grant; }
            set { _Price_grant = value; }
        }
    }
}
