/*
 * One VIP customer: card, name, sex, mobile, dates, baby details, openid, sale count and amount,
 * and code_name.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  [DataContract]
  [Serializable]
    public class base_my_vip_info
    {
        #region Model
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public string vip_name { get; set; }
        [DataMember]
        public string vip_sex { get; set; }
        [DataMember]
        public string mobile { get; set; }
        /// <summary>
        /// Date fields are strings, passed through without parsing.
        /// </summary>
        [DataMember]
        public string oper_date_gi { get; set; }
        [DataMember]
        public string saledate_last { get; set; }
        [DataMember]
        public string baby_sex { get; set; }
        [DataMember]
        public string b_age { get; set; }
        [DataMember]
        public string openid { get; set; }
        /// <summary>
        /// Nullable, so a missing count stays null, while sale_amt defaults to 0.
        /// </summary>
        [DataMember]
        public int? sale_count { get; set; }
        [DataMember]
        public decimal sale_amt { get; set; }
        [DataMember]
        public string code_name { get; set; }
        #endregion Model
    }
}
