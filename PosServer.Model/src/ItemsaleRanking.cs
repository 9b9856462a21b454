/*
 * One row of an item sales ranking: the item number and name, share of sales, sales amount, gross
 * profit and quantity, all as strings. Its figures match the brand and salesperson ranking rows,
 * but it is identified by goods_no instead.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    /// <summary>
    /// Its contract name is the class name, so renaming the class breaks existing serialized data
    /// and clients.
    /// </summary>
    [DataContract]
    [System.Serializable]
    public class ItemsaleRanking
    {
        //商品编码
        private string _goods_no;

        //商品名称   
        private string _goods_name;

        //占比
        private string _sale_amt_rate;

        //销售金额
        private string _sale_amt;

        //毛利额
        private string _gross_profit_amt;

        //销售数量        
        private string _sale_num;

        [DataMember]
        public string goods_no
        {
            get { return _goods_no; }
            set { _goods_no = value; }
        }

        [DataMember]
        public string goods_name
        {
            get { return _goods_name; }
            set { _goods_name = value; }
        }

        /// <summary>
        /// The share is stored as text, with no check that the shares of all rows add up to one
        /// whole.
        /// </summary>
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
