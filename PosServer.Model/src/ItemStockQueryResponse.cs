/*
 * Stock query result, carrying its rows as a list of base_t_item_stock records.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class ItemStockQueryResponse
    {
        [DataMember]
        public List<base_t_item_stock> lstData { set; get; }
    }
}
