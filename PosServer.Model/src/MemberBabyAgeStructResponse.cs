/*
 * Returns the report rows as a list of base_vip_baby_age_struct entries in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberBabyAgeStructResponse
    {
         [DataMember]
          public List<base_vip_baby_age_struct> lstData { get; set; }

    }
}
