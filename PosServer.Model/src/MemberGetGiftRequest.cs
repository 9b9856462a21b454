using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //(请求参数)会员礼品查询
    [DataContract]
    [Serializable]
    public class MemberGetGiftRequest
    {
    }
}
