/*
 * A VIP class entry with its number, name and remark, all stored as strings and passed through
 * unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
   [DataContract]
  [Serializable]
    public class base_rm_vip_area
    {
        #region Model
            [DataMember]
            public string vip_clsno { get; set; }
            [DataMember]
            public string vip_clsname { get; set; }
            [DataMember]
            public string vip_rem { get; set; }
        #endregion Model
    }
}
