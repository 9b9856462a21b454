/*
 * A flat record of thirty-five string members followed by four decimals. Each member is a
 * DataMember, so serializers that honor DataContract read and write these exact names. Values that
 * look like dates or amounts are mostly kept as text. Readers convert them when needed, for
 * example with SIString's Try methods, which give a default instead of throwing.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 微信会员信息
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_wxsf_vip_info
    {
        [DataMember]
        public string request_data { get; set; }
        /// <summary>
        /// A string member absent from the input stays null; SIString.TryStr reads it as an empty
        /// string.
        /// </summary>
        [DataMember]
        public string flow_no { get; set; }
        [DataMember]
        public string shopid { get; set; }
        [DataMember]
        public string openid { get; set; }
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public string card_no { get; set; }
        [DataMember]
        public string vip_name { get; set; }
        [DataMember]
        public string birthday { get; set; }
        [DataMember]
        public string vip_sex { get; set; }
        [DataMember]
        public string card_type { get; set; }
        [DataMember]
        public string type_no { get; set; }
        [DataMember]
        public string type_name { get; set; }
        [DataMember]
        public string sale_way { get; set; }
        [DataMember]
        public string oper_date { get; set; }
        [DataMember]
        public string oper_type { get; set; }
        [DataMember]
        public string oper_id { get; set; }
        [DataMember]
        public string card_status { get; set; }
        /// <summary>
        /// These sit beside the decimal acc_num and dec_num below; nothing in this class keeps the
        /// text and decimal forms in step.
        /// </summary>
        [DataMember]
        public string acc_num_str { get; set; }
        [DataMember]
        public string dec_num_str { get; set; }
        [DataMember]
        public string vip_pass { get; set; }
        [DataMember]
        public string vip_start_date { get; set; }
        [DataMember]
        public string vip_end_date { get; set; }
        [DataMember]
        public string mobile { get; set; }
        [DataMember]
        public string email { get; set; }
        [DataMember]
        public string favourableinfo { get; set; }
        [DataMember]
        public string vippic { get; set; }
        [DataMember]
        public string subscribe { get; set; }
        [DataMember]
        public string father_card { get; set; }
        [DataMember]
        public string social_id { get; set; }
        [DataMember]
        public string vip_add { get; set; }
        [DataMember]
        public string baby_birthday_date { get; set; }
        [DataMember]
        public string baby_name { get; set; }
        [DataMember]
        public string baby_sex { get; set; }
        [DataMember]
        public string vip_clsno { get; set; }
        /// <summary>
        /// When read by Json.NET, a missing decimal stays 0, while an explicit null value throws
        /// because decimal is not nullable.
        /// </summary>
        [DataMember]
        public decimal acc_num { get; set; }
        [DataMember]
        public decimal dec_num { get; set; }
        [DataMember]
        public decimal now_acc_num { get; set; }
        [DataMember]
        public decimal mycard_balance { get; set; }
    }
}
