/*
 * Carries the unsalable ranking as a list of UnsalableRanking rows, each naming a branch and a
 * goods item with its stock count and stock amount.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetUnsalableRankingResponse
    {
        /// <summary>
        /// Stays null unless assigned, so the reader must tell an absent or unset list apart from
        /// an empty one.
        /// </summary>
        private List<UnsalableRanking> _lstData;
        [DataMember]
        public List<UnsalableRanking> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }

    [Serializable]
    [DataContract]
    public class UnsalableRanking
    {
        private string _branch_name;
        private string _branch_no;
        private string _goods_name;
        private string _goods_no;
        /// <summary>
        /// goods_stock_num and goods_stock_amt are strings, so counts and amounts arrive in
        /// whatever text form the producer chose and must be parsed before comparing or summing;
        /// sorting them as text would put "10" before "9".
        /// </summary>
        private string _goods_stock_num;
        private string _goods_stock_amt;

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
        public string goods_name
        {
            get { return _goods_name; }
            set { _goods_name = value; }
        }
        [DataMember]
        public string goods_no
        {
            get { return _goods_no; }
            set { _goods_no = value; }
        }
        [DataMember]
        public string goods_stock_num
        {
            get { return _goods_stock_num; }
            set { _goods_stock_num = value; }
        }
        [DataMember]
        public string goods_stock_amt
        {
            get { return _goods_stock_amt; }
            set { _goods_stock_amt = value; }
        }
    }
}
