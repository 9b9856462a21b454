/*
 * Request contract selecting gift bag data by branch number, item number and an operation type
 * string.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
 [Serializable]
 [DataContract]
 public class ItemBagQueryRequest
 {
     [DataMember]
     public string branch_no { get; set; }
     [DataMember]
     public string item_no { get; set; }
     [DataMember]
     public string oper_type { get; set; }
 }
}
