/*
 * Stock query filter with an operation type, a branch and an item class number. It also has two
 * item lists: item_no_list of bare number strings and item_no_list2 of base_stock_query_in
 * records.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //商品查询接口
    [DataContract]
    [Serializable]
    public class ItemStockQueryRequest
    {
        [DataMember]
        public string oper_type { set; get; }
        [DataMember]
        public string branch_no { set; get; }
        [DataMember]
        public List<string> item_no_list { set; get; }  // 读多个记录表
        [DataMember]
        public List<base_stock_query_in> item_no_list2 { set; get; }  // 读多个记录表
        [DataMember]
        public string item_clsno { set; get; }
    }
}
