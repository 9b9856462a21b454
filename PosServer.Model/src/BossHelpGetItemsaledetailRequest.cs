/*
 * Holds the inputs of an item sale detail query: branchno, a start_date to end_date range, a
 * keyword, pageindex and pagesize, a sort field and direction, operid and Price_grant, all as
 * strings stored without checks.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetItemsaledetailRequest
    {
        private string _branchno;
        private string _start_date;
        private string _end_date;
        private string _keyword;
        /// <summary>
        /// Paging numbers are strings here, so an empty, non-numeric, zero or negative value is
        /// accepted and only matters where something converts it.
        /// </summary>
        private string _pageindex;
        private string _pagesize;
        private string _sort_filed;
        private string _sort_direction;
        private string _operid;
        private string _Price_grant;
        /// <summary>
        /// Members are matched by property name on deserialization; one absent from the message
        /// keeps its null default.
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
        [DataMember]
        public string keyword
        {
            get { return _keyword; }
            set { _keyword = value; }
        }
        [DataMember]
        public string pageindex
        {
            get { return _pageindex; }
            set { _pageindex = value; }
        }
        [DataMember]
        public string pagesize
        {
            get { return _pagesize; }
            set { _pagesize = value; }
        }
        [DataMember]
        public string sort_filed
        {
            get { return _sort_filed; }
            set { _sort_filed = value; }
        }
        [DataMember]
        public string sort_direction
        {
            get { return _sort_direction; }
            set { _sort_direction = value; }
        }
        [DataMember]
        public string operid
        {
            get { return _operid; }
            set { _operid = value; }
        }
        /// <summary>
        /// The wire name is Price_grant with a capital P, unlike price_grant in
        /// BossHelpGetBranchsaleRankingRequest, and data contract member names are case-sensitive.
        /// </summary>
        [DataMember]
        public string Price_grant
        {
            get { return _Price_grant; }
            set { _Price_grant = value; }
        }

    }
}
