/*
 * Returns one base_bag_sale_checknum object, not a list, despite the lstData name.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberBagSaleQtyQueryResponse
    {
        [DataMember]
        public base_bag_sale_checknum lstData { get; set; }
        
    }
}
