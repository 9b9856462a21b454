/*
 * Holds the inputs of a branch sale ranking query as a data contract: a start_date to end_date
 * range, a sort field and direction, and branchno, operid and price_grant, all kept as unchecked
 * strings that default to null.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetBranchsaleRankingRequest
    {
        private string _sort_filed;
        private string _start_date;
        private string _end_date;
        private string _sort_direction;
        private string _branchno;
        private string _operid;
        private string _price_grant;
        /// <summary>
        /// With DataContractSerializer only [DataMember] properties travel, and the property name
        /// is the wire name, so renaming sort_filed or any other property breaks callers that send
        /// the old name.
        /// </summary>
        [DataMember]
        public string sort_filed
        {
            get { return _sort_filed; }
            set { _sort_filed = value; }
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
        public string sort_direction
        {
            get { return _sort_direction; }
            set { _sort_direction = value; }
        }
        [DataMember]
        public string branchno
        {
            get { return _branchno; }
            set { _branchno = value; }
        }
        [DataMember]
        public string operid
        {
            get { return _operid; }
            set { _operid = value; }
        }
        [DataMember]
        public string price_grant
        {
            get { return _price_grant; }
            set { _price_grant = value; }
        }
    }
}
