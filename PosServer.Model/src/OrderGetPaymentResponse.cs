/*
 * Returns the available payment methods as a list of GetPaymentDto entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //外卖，微信小程序调用方法，获取付款方式
    [DataContract]
    [Serializable]
    public class OrderGetPaymentResponse
    {
        [DataMember]
        public List<GetPaymentDto> lstData {get;set;}
    }

    /// <summary>
    /// GetPaymentDto has no [DataContract], so DataContractSerializer treats it as a plain type and
    /// writes all of its public read-write properties.
    /// </summary>
    public class GetPaymentDto
    {
        public string pay_way { set; get; }

        public string pay_name { set; get; }

        public decimal? rate { set; get; }
    }
}
