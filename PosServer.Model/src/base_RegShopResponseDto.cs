using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  /// <summary>
  /// The contract namespace comes from the CLR namespace PosServer.Model; moving the class
  /// elsewhere changes the contract and breaks the other side.
  /// </summary>
  [DataContract]
  [Serializable]
    public class base_RegShopResponseDto
    {
        /// <summary>
        /// 接口响应信息状态
        /// </summary>
        [DataMember]
        public bool success { set; get; }//默认false失败。true成功
        [DataMember]
        public string message { set; get; }//返回信息
        /// <summary>
        /// 商户编码
        /// </summary>
        [DataMember]
        public string shopid { set; get; }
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
        /// 门店名称
        /// </summary>
        [DataMember]
        public string shopname { set; get; }

    }
}
