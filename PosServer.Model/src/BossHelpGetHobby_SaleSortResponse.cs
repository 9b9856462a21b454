/*
 * Response contract for the category item-sales query, with one Hobby_SaleSort row per entry in
 * lstData.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetHobby_SaleSortResponse
    {
        /// <summary>
        /// 商品分类查询
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<Hobby_SaleSort> lstData { get; set; }
    }
    /// <summary>
    /// Quantity, money and percentage are strings, so number formatting is left to whoever fills
    /// and reads the row.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class Hobby_SaleSort
    {
        [System.Runtime.Serialization.DataMember]
        public String item_no { get; set; }//商品编号
        [System.Runtime.Serialization.DataMember]
        public String item_name { get; set; }//商品名字
        [System.Runtime.Serialization.DataMember]
        public String sale_qnty { get; set; }//销售数量
        [System.Runtime.Serialization.DataMember]
        public String sale_money { get; set; }//销售金额
        /// <summary>
        /// A new property here must also carry DataMember, or DataContractSerializer leaves it off
        /// the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String sale_percent { get; set; }//销售额占比
    }
}
