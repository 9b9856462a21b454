/*
 * Filters a member list for one sale_man by card, sale counts, baby age, month and birthday ranges
 * and openid_wx, with paging through pageindex and pagesize.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberMyVipQueryRequest
    {
        /// <summary>
        /// 导购员工号
        /// </summary>
        [DataMember]
        public string sale_man { get; set; }
        [DataMember]
        public string card_id { get; set; }
        /// <summary>
        /// The sale_num fields are nullable, so an omitted count stays null and can be told apart
        /// from an explicit zero.
        /// </summary>
        [DataMember]
        public int? sale_num { get; set; }
        [DataMember]
        public int? sale_num0 { get; set; }
        [DataMember]
        public int? sale_num1 { get; set; }
        [DataMember]
        public int? sale_num2 { get; set; }
        [DataMember]
        public int? sale_num3 { get; set; }
        [DataMember]
        public int? sale_num4 { get; set; }
        [DataMember]
        public int? sale_num5 { get; set; }
        /// <summary>
        /// Baby age, month and birth fields are plain ints, so an omitted value arrives as zero and
        /// cannot be told from a real zero.
        /// </summary>
        [DataMember]
        public int baby_age { get; set; }
        [DataMember]
        public int min_baby_age { get; set; }
        [DataMember]
        public int max_baby_age { get; set; }
        [DataMember]
        public int baby_month { get; set; }
        [DataMember]
        public int min_baby_month { get; set; }
        [DataMember]
        public int max_baby_month { get; set; }
        [DataMember]
        public int baby_birth { get; set; }

        /// <summary>
        /// Birthday bounds are strings; no date parsing or min-before-max check happens here.
        /// </summary>
        [DataMember]
        public string min_baby_birthday { get; set; }

        [DataMember]
        public string max_baby_birthday { get; set; }

        [DataMember]
        public string openid_wx { get; set; }

        [DataMember]
        public int pageindex { get; set; }

        [DataMember]
        public int pagesize { get; set; }
    }
}
