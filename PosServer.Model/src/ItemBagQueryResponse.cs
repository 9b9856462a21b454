/*
 * Returns the matching gift bag records as a list of base_gift_bag_info entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
 [Serializable]
 [DataContract]
 public class ItemBagQueryResponse 
 {
     [DataMember]
     public List<base_gift_bag_info> lstBagData { get; set; }
 }
}
