/*
 * Returns sale lines in the same SynthesizeSpecInfo shape that ItemDiscountQueryRequest sends.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
  public   class ItemDiscountQueryResponse
    {
        [DataMember]
        public List<SynthesizeSpecInfo> list { get; set; }
    }
}
