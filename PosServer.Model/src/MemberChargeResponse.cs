using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //微信会员充值返回参数
    [DataContract]
    [Serializable]
    public class MemberChargeResponse
    {

    }

    //风火轮会员充值返回参数
    [DataContract]
    [Serializable]
    public class MemberChargeJavaResponse
    {

    }

    //微信会员充值并支援送金额返回参数
    [DataContract]
    [Serializable]
    public class MemberChargeSupportSendAmountResponse
    {

    }
}
