using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //外卖，微信小程序调用方法，获取付款方式
    [DataContract]
    [Serializable]
    public class OrderGetPaymentRequest
    {
    }
}
