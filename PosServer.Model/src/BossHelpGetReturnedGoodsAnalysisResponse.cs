/*
 * Response contract carrying lstData, a list of ReturnedGoodsAnalysis rows, each naming a branch
 * and a goods item along with a refund count and a refund amount. Every row field is a string,
 * including the count and the amount, so a consumer that needs numbers must parse them and handle
 * null or non-numeric text itself.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace PosServer.Model
{
	[Serializable]
    [DataContract]
	public class BossHelpGetReturnedGoodsAnalysisResponse
	{
        /// <summary>
        /// Null until assigned.
        /// </summary>
        List<ReturnedGoodsAnalysis> _lstData;
        [DataMember]
        public List<ReturnedGoodsAnalysis> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }

    [Serializable]
    [DataContract]
    public class ReturnedGoodsAnalysis
    {
        string _branch_name;
        string _branch_no;
        string _goods_name;
        string _goods_no;
        /// <summary>
        /// Held as a string rather than an integer; an unset value serializes as null, not zero.
        /// </summary>
        string _goods_refund_num;
        string _goods_refund_amt;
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
        public string goods_refund_num
        {
            get { return _goods_refund_num; }
            set { _goods_refund_num = value; }
        }
        [DataMember]
        public string goods_refund_amt
        {
            get { return _goods_refund_amt; }
            set { _goods_refund_amt = value; }
        }
    }
}
