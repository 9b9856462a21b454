using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //卡券异地核销密钥上传
    [DataContract]
    [Serializable]
    public class MyShopWriteSecretKeyResponse
    {
    }

}
