/*
 * Response body for a plus list query, wrapping PlusInfo records in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  [Serializable]
  [DataContract]
  public class MemberGetPlusListResponse
  {
      [DataMember]
      public List<PlusInfo> lstData { get; set; }
  }
}
