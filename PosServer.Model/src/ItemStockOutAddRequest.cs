/*
 * Request for the stock-out call: one branch number and a list of item-number strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //商品出库
    [DataContract]
    [Serializable]
    public class ItemStockOutAddRequest
    {
        [DataMember]
        public string branch_no { set; get; }
        [DataMember]
        public List<string> item_no_list { set; get; }  // 读多个记录表
    }
}
