/*
 * Response for one plus, with its PlusInfo in myData and its PlusGift entries in lstGift.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
   public class MemberPlusDetailResponse
    {
        [DataMember]
        public PlusInfo myData { get; set; }
        [DataMember]
       public List<PlusGift> lstGift { get; set; }
    }
}
