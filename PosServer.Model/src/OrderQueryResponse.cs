/*
 * Returns the order status as a string, not as a numeric code.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class OrderQueryResponse
    {
         [DataMember]
         public string order_status { set; get; }  //订单状态
    }
}
