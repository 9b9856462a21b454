/*
 * Upload request whose entire payload is the request_data string.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //卡券异地核销密钥上传
    [DataContract]
    [Serializable]
    public class MyShopWriteSecretKeyRequest
    {
        [DataMember]
        public string request_data { set; get; } //门店表信息
    }

}
