/*
 * Response for the ItemBigCls query, returning its rows as a list of base_t_item_type records.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class ItemBigClsResponse
    {
        [DataMember]
        public List<base_t_item_type> lstData { set; get; }
    }
}
