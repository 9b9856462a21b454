using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  /// <summary>
  /// Only [DataMember] properties are exchanged; a new property without the attribute never reaches
  /// the other side.
  /// </summary>
  [DataContract]
  [Serializable]
    public class base_RecoveShopResponseDto
    {
        /// <summary>
        /// 接口响应信息状态
        /// </summary>
        [DataMember]
        public bool success { set; get; }//默认false失败。true成功
        /// <summary>
        /// Value-type members such as License_quantity fall back to 0 when omitted, and strings
        /// fall back to null.
        /// </summary>
        [DataMember]
        public string message { set; get; }
        /// <summary>
        /// 商户编码
        /// </summary>
        [DataMember]
        public string shopid { set; get; }
        /// <summary>
        /// 核心服务密钥
        /// </summary>
        [DataMember]
        public string security { set; get; }

        /// <summary>
        /// 核心服务产品代码
        /// </summary>
        [DataMember]
        public string product { set; get; }
        /// <summary>
        /// 核心服务商户号
        /// </summary>
        [DataMember]
        public string cust_no { set; get; }
        /// <summary>
        /// 公钥
        /// </summary>
        [DataMember]
        public string pubkey { set; get; }
        /// <summary>
        /// 模数
        /// </summary>
        [DataMember]
        public string modn { set; get; }
        /// <summary>
        /// 授权数量
        /// </summary>
        [DataMember]
        public int License_quantity { set; get; }
        /// <summary>
        /// 门店名称
        /// </summary>
        [DataMember]
        public string shopname { set; get; }

    }
}
