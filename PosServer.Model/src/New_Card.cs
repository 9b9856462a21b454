/*
 * One row of the new-card result, holding a store number, a store name and vip_numbers.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 参数传入类
    /// </summary>
    [DataContract]
    [Serializable]
    public class New_Card
    {
        [DataMember]
        public String branch_no { get; set; }
        [DataMember]
        public String branch_name { get; set; }
        /// <summary>
        /// vip_numbers is text, so it must be parsed before totals are summed.
        /// </summary>
        [DataMember]
        public String vip_numbers { get; set; }

    }
}
