/*
 * Result of a shop binding request: a status flag, a message, the raw JSON payload and the phone
 * number.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  [DataContract]
  [Serializable]
    public class base_BindinfoShopRequest
    {
      /// <summary>
      /// 接口响应信息状态
      /// </summary>
      [DataMember]
      public bool success { set; get; }//默认false失败。true成功
      [DataMember]
      public string message { set; get; }//返回信息 
      /// <summary>
      /// Held as unparsed text, so callers must deserialize it themselves.
      /// </summary>
      [DataMember]
      public string jsondata { set; get; }//门店绑定返回的Json数据
      [DataMember]
      public string phoneno { get; set; }//门店同群码服务申请码的手机号
    }
}
