/*
 * One salesperson's ranking row: id, name, branch, ratio and current amount.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  [DataContract]
  [Serializable]
    public class base_rm_saleman_ranking
    {
        #region Model
        [DataMember]
        public string sale_id { get; set; }
        [DataMember]
        public string sale_name { get; set; }
        [DataMember]
        public string branch_name { get; set; }
        /// <summary>
        /// ratio and cur_amount are decimals and stay 0 when no value is supplied.
        /// </summary>
        [DataMember]
        public decimal ratio { get; set; }
        [DataMember]
        public decimal cur_amount { get; set; }
        #endregion Model
    }
}
