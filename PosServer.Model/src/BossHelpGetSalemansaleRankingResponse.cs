/*
 * Returns a salesperson sales ranking as a list of rows. Each row pairs a salesperson name and id
 * with a share, a sales amount, gross profit and a quantity, all as strings. The row layout
 * matches the brand ranking rows except for the two identifying members.
 */
#region

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetSalemansaleRankingResponse
    {
        //详细数据
        private List<SalemansaleRanking> _lstData;

        /// <summary>
        /// Null until a producer assigns a list. A null list and an empty list serialize
        /// differently, so consumers must handle both.
        /// </summary>
        [DataMember]
        public List<SalemansaleRanking> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }

    /// <summary>
    /// Holds no numeric types, so sale_amt must be parsed before summing or sorting. Comparing the
    /// strings directly would place "900" after "1000".
    /// </summary>
    [DataContract]
    [System.Serializable]
    public class SalemansaleRanking
    {
        //营业员名称
        private string _Sale_name;

        //营业员编码
        private string _Sale_id;

        //占比
        private string _sale_amt_rate;

        //销售金额
        private string _sale_amt;

        //毛利额
        private string _gross_profit_amt;

        //销售数量        
        private string _sale_num;

        [DataMember]
        public string Sale_name
        {
            get { return _Sale_name; }
            set { _Sale_name = value; }
        }

        [DataMember]
        public string Sale_id
        {
            get { return _Sale_id; }
            set { _Sale_id = value; }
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

        [DataMember]
        public string gross_profit_amt
        {
            get { return _gross_profit_amt; }
            set { _gross_profit_amt = value; }
        }

        [DataMember]
        public string sale_num
        {
            get { return _sale_num; }
            set { _sale_num = value; }
        }
    }
}
