/*
 * Carries a store and a date range for the member analysis query, all as strings with no date
 * format checked.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetVipAnalysisRequest
    {
        //门店
        private string _branchno;

        //开始日期
        private string _start_date;

        //结束日期
        private string _end_date;

        /// <summary>
        /// branchno has no underscore, unlike branch_no in the stock request, and each wire name
        /// follows its own spelling exactly.
        /// </summary>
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
    }
}
