using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //送货单备注信息
    [DataContract]
    [Serializable]
    public class OrderExpressInfoResponse
    {

      
    }

    //草岛三方配送送货单备注信息
    [DataContract]
    [Serializable]
    public class OrderCandaoExpressInfoResponse
    {

      
    }
}
