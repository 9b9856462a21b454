/*
 * Response for a shop information query: a status flag and message, with the shop's details in a
 * single nested ListData object, not a list.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
  [Serializable]
    public class base_ObtainShopInfoResponseDto
    {
        /// <summary>
        /// Holds one shop's name, product, authorized and bound user counts, and an end date with
        /// its over-date marker.
        /// </summary>
        public class ListData
        {
            [DataMember]
            public string shopname { get; set; }
            [DataMember]
            public string product { get; set; }
            [DataMember]
            public int auth_num { get; set; }
            [DataMember]
            public int bind_user_num { get; set; }
            /// <summary>
            /// Kept as text, not DateTime.
            /// </summary>
            [DataMember]
            public string end_date { get; set; }
            [DataMember]
            public string is_over_date { get; set; }

        }
      /// <summary>
      /// 接口响应信息状态
      /// </summary>
      [DataMember]
      public bool success { set; get; }//默认false失败。true成功
      [DataMember]
      public string message { set; get; }//返回信息 
     [DataMember]
      public ListData data { get; set; }
    }
}
