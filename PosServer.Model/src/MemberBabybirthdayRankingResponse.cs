/*
 * Returns ranking rows as base_vip_babybirthday_ranking entries in lstData, null if the payload
 * omits them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
   public class MemberBabybirthdayRankingResponse
    {
       [DataMember]
       public List<base_vip_babybirthday_ranking> lstData { get; set; }
    }
}
