/*
 * Returns stock lookup results as a list of rows. Each row names a department and an item, and
 * gives the stock amount and quantity and the buying, retail and member prices. All values are
 * strings, so this class does no arithmetic or rounding.
 */
#region

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetStockQueryResponse
    {
        //详细数据
        private List<StockQuery> _lstData;

        /// <summary>
        /// Null unless set, so check for null as well as for an empty list before reading rows.
        /// </summary>
        [DataMember]
        public List<StockQuery> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }

    [DataContract]
    [System.Serializable]
    public class StockQuery
    {
        //部门名称
        private string _branch_name;

        //部门编码
        private string _branch_no;

        //货号
        private string _goods_no;

        //货名
        private string _goods_name;

        //库存金额
        private string _stock_amt;

        //库存数量
        private string _stock_num;

        //进价
        private string _buying_price;

        //零售价
        private string _retail_price;

        //会员价
        private string _member_price;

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
        /// stock_amt and stock_num are separate strings. Nothing here checks that the amount equals
        /// the quantity times a price.
        /// </summary>
        [DataMember]
        public string stock_amt
        {
            get { return _stock_amt; }
            set { _stock_amt = value; }
        }

        [DataMember]
        public string stock_num
        {
            get { return _stock_num; }
            set { _stock_num = value; }
        }

        /// <summary>
        /// DataMember emits null values as nil elements by default, so a null buying price still
        /// appears in the serialized row.
        /// </summary>
        [DataMember]
        public string buying_price
        {
            get { return _buying_price; }
            set { _buying_price = value; }
        }

        [DataMember]
        public string retail_price
        {
            get { return _retail_price; }
            set { _retail_price = value; }
        }

        [DataMember]
        public string member_price
        {
            get { return _member_price; }
            set { _member_price = value; }
        }
    }
}
