/*
 * One member record from the member query, carried entirely as strings. It covers card identity,
 * contact, balances, dates and coupon details, and oper_type shares its name with the request's
 * query-kind selector.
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
    public class Vip_Query
    {
        [DataMember]
        public String card_id { get; set; }
        [DataMember]
        public String card_no { get; set; }
        [DataMember]
        public String vip_name { get; set; }
        [DataMember]
        public String mobile { get; set; }
        /// <summary>
        /// residual_amt, consum_amt and the count fields are strings, so callers parse them before
        /// comparing or summing.
        /// </summary>
        [DataMember]
        public String residual_amt { get; set; }
        [DataMember]
        public String syacc_num { get; set; }
        [DataMember]
        public String ticket_count { get; set; }
        [DataMember]
        public String card_name { get; set; }
        [DataMember]
        public String type_name { get; set; }
        /// <summary>
        /// birthday, oper_date, last_date, start_date and end_date have no fixed format at this
        /// level.
        /// </summary>
        [DataMember]
        public String birthday { get; set; }
        [DataMember]
        public String oper_date { get; set; }
        [DataMember]
        public String last_date { get; set; }
        [DataMember]
        public String card_tag { get; set; }
        [DataMember]
        public String oper_type { get; set; }
        [DataMember]
        public String consum_amt { get; set; }
        [DataMember]
        public String acc_num { get; set; }
        /// <summary>
        /// ticket_name, ticket_no and ticket_amount sit beside the card fields in the same flat
        /// record, with no nested coupon type.
        /// </summary>
        [DataMember]
        public String ticket_name { get; set; }
        [DataMember]
        public String ticket_no { get; set; }
        [DataMember]
        public String ticket_amount { get; set; }
        [DataMember]
        public String start_date { get; set; }
        [DataMember]
        public String end_date { get; set; }
 


    }
}
