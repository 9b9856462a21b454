/*
 * Carries the branch sale ranking as a list of BranchsaleRanking rows, each giving a branch's
 * name, number, sale amount and sale amount rate as strings that this code neither formats nor
 * parses.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetBranchsaleRankingResponse
    {
        /// <summary>
        /// Starts as null, not empty; a reply whose list was never set or is missing on the wire
        /// leaves it null, so readers should check before iterating.
        /// </summary>
        private List<BranchsaleRanking> _lstData;
        [DataMember]
        public List<BranchsaleRanking> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }
    [Serializable]
    [DataContract]
    public class BranchsaleRanking
    {
        private string _branch_name;
        private string _branch_no;
        private string _sale_amt_rate;
        private string _sale_amt;

        [DataMember]
        public string branch_name
        {
            get { return _branch_name; }
            set { _branch_name = value; }
        }
        [DataMember]
        public string branch_no
        {
            get { return _branch_no; }
            set { _branch_no = value; }
        }
        [DataMember]
        public string sale_amt_rate
        {
            get { return _sale_amt_rate; }
            set { _sale_amt_rate = value; }
        }
        [DataMember]
        public string sale_amt
        {
            get { return _sale_amt; }
            set { _sale_amt = value; }
        }
    }
}
