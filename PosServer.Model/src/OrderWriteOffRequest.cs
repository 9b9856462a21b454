/*
 * Write-off request plus two helper types. OrderWriteOffRequest sends order, branch, operator,
 * POS, payment way, decimal amount, pay code and product id. PrSqlError pairs an int errorcode
 * with its text, and PrOrderGetInfo holds a flow number, a pay amount and a date. Neither helper
 * has data-contract attributes, and the response is empty.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //不同途径的订单核销
    [DataContract]
    [Serializable]
    public class OrderWriteOffRequest
    {
        [DataMember]
        public string order_no { set; get; }
        [DataMember]
        public string branch_no { set; get; }
        [DataMember]
        public string oper_id { set; get; }
        [DataMember]
        public string posid { set; get; }
        [DataMember]
        public string pay_way { set; get; }
        [DataMember]
        public decimal amount { set; get; }
        [DataMember]
        public string paycode { set; get; }
        [DataMember]
        public string productid { set; get; }


    }

    //核销订单调用方法执行的错误代码错误信息
    public class PrSqlError
    {
        public int errorcode { set; get; }
        public string error { set; get; }
    }

    //返回核销订单后打印订单小票所需信息
    public class PrOrderGetInfo
    {
        /// <summary>
        /// com_no is typed decimal, not int.
        /// </summary>
        public decimal com_no { set; get; }
        public string flow_no { set; get; }
        public decimal pay_amount { set; get; }
        public DateTime oper_date { set; get; }


    }

    [DataContract]
    [Serializable]
    public class OrderWriteOffResponse
    {
      
    }

}
