/*
 * Holds the inputs of an unsalable ranking query: branchno, item_like, a start_date to end_date
 * range and operid, all strings stored as given with null defaults.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetUnsalableRankingRequest
    {
        private string _branchno;
        /// <summary>
        /// item_like is carried unchanged; how it is matched, and what an empty or null value
        /// means, is decided by the code that handles the request.
        /// </summary>
        private string _item_like;
        private string _start_date;
        private string _end_date;
        private string _operid;

        [DataMember]
        public string branchno
        {
            get { return _branchno; }
            set { _branchno = value; }
        }
        [DataMember]
        public string item_like
        {
            get { return _item_like; }
            set { _item_like = value; }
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
    }
}
