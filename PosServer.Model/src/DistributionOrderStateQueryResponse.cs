/*
 * Returns four integer order counts by state; a count missing from the payload stays zero after
 * deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
 [Serializable]
 [DataContract]
 public class DistributionOrderStateQueryResponse
 {
     [DataMember]
     public int settlement_count { get; set; }
     [DataMember]
     public int cashing_count { get; set; }
     [DataMember]
     public int cashed_count { get; set; }
     [DataMember]
     public int expired_count { get; set; }
 }
}
