using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //微信会员充值查询返回参数
    [DataContract]
    [Serializable]
    public class MemberChargeQueryResponse
    {

    }
}
