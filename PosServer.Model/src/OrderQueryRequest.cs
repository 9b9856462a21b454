/*
 * Order status query that names the order by orderno, with oper_type alongside.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //订单状态查询
    [DataContract]
    [Serializable]
    public class OrderQueryRequest
    {
        [DataMember]
        public string orderno { set; get; }   //订单编号
        [DataMember]
        public string oper_type { set; get; }   //操作类型

    }
}
