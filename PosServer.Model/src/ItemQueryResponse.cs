/*
 * Item query result that both inherits the fields of base_t_item_info and holds a lstData list of
 * that same type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class ItemQueryResponse : base_t_item_info
    {
        [DataMember]
        public List<base_t_item_info> lstData { set; get; }
    }
}
