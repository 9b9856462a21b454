/*
 * Carries a store and a date range for the member structure query. It has the same shape as the
 * member analysis request but is a separate contract type.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetVipstructureAnalysisRequest
    {
        //门店
        private string _branchno;

        //开始时间
        private string _start_date;

        //结束时间
        private string _end_date;

        /// <summary>
        /// The members are strings with no defaults, so an omitted date deserializes as null.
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
