/*
 * Returns a brand sales ranking as a list of rows. Each row holds a brand name and code, a share,
 * a sales amount, gross profit and a quantity. Every figure is a string, so sorting, rounding and
 * number formats are set where the rows are built, not here.
 */
#region

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetBrandsaleRankingResponse
    {
        //详细数据
        private List<BrandsaleRanking> _lstData;

        /// <summary>
        /// Stays null until assigned, since no empty list is created. Deserialization does not run
        /// constructors either, so readers must check for null before iterating.
        /// </summary>
        [DataMember]
        public List<BrandsaleRanking> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }

    [DataContract]
    [System.Serializable]
    public class BrandsaleRanking
    {
        //品牌名称
        private string _brand_name;

        //品牌编码
        private string _brand_no;

        //占比
        private string _sale_amt_rate;

        //销售金额
        private string _sale_amt;

        //毛利额
        private string _gross_profit_amt;

        //销售数量        
        private string _sale_num;

        [DataMember]
        public string brand_name
        {
            get { return _brand_name; }
            set { _brand_name = value; }
        }

        [DataMember]
        public string brand_no
        {
            get { return _brand_no; }
            set { _brand_no = value; }
        }

        [DataMember]
        public string sale_amt_rate
        {
            // No range or format is enforced on the share, so any text passes through unchanged.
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
