/*
 * Request contract holding one card id for a distribution order state query.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
 [Serializable]
 [DataContract]
 public class DistributionOrderStateQueryRequest
 {
     [DataMember]
     public string cardid { get; set; }
  
 }
}
