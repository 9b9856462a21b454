/*
 * Bundles a member rights view: scalar fields for jf_info, type name, now_acc_num and balance,
 * three lists of gift certificates, favourite items and sale flow rows, and baby details.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PosServer.Model;
namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetRightsResponse
    {

        [DataMember]
        public string jf_info { get; set; }
        [DataMember]
        public string vip_type_name { get; set; }
        /// <summary>
        /// Decimal, not floating point, so amounts keep exact cents.
        /// </summary>
        [DataMember]
        public decimal now_acc_num { get; set; }
        [DataMember]
        public decimal balance { get; set; }
         [DataMember]
         public List<base_gift_certificate> lstData { get; set; }

         [DataMember]
         public List<base_fav_item> lstFav { get; set; }

         [DataMember]
         public List<base_t_rm_saleflow> lstSaleflow { get; set; }
         [DataMember]
         public string baby_name { get; set; }
         [DataMember]
         public string baby_sex { get; set; }
        /// <summary>
        /// Nullable so a missing birthday stays null instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? baby_birthday_date { get; set; }
        
    }
}
