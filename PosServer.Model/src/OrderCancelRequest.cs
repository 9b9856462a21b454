/*
 * Cancel request that names the order by orderno, with oper_type and a raw request_data string
 * alongside.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //订单取消(外卖)
    [DataContract]
    [Serializable]
    public class OrderCancelRequest
    {
        [DataMember]
        public string request_data { set; get; }

        [DataMember]
        public string orderno { set; get; }
        [DataMember]
        public string oper_type { set; get; }

    }
}
