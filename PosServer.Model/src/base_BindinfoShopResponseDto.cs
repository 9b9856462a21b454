/*
 * Describes one bound user of a shop, keyed by shop id and openid, with name, phone, role and
 * binding time.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
  [Serializable]
    public class base_BindinfoShopResponseDto
    {
        [DataMember]
        public string shopid { get;set; }
        [DataMember]
        public string wx_name { get; set; }
        [DataMember]
        public string phoneno { get; set; }
        [DataMember]
        public string role_name { get; set; }
        [DataMember]
        public string openid { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime bind_date { get; set; }
    }
}
