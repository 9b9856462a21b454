/*
 * Minimal response for cancelling a shop binding, carrying only a success flag and a message for
 * the caller.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  [DataContract]
  [Serializable]
    public class base_CannelBindinfoShopResponse
    {
      /// <summary>
      /// 接口响应信息状态
      /// </summary>
      [DataMember]
      public bool success { set; get; }//默认false失败。true成功
      [DataMember]
      public string message { set; get; }//返回信息 
    }
}
