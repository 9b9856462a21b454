/*
 * One payment-method line with the method code, its name and the paid amount. The amount is kept
 * as a string, so callers must parse it before adding lines together.
 */
using System;

using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class PayMent
    {
        /// <summary>
        /// 支付方式
        /// </summary>
        [DataMember]
        public string pay_way { get; set; }



        /// <summary>
        /// 支付方式名称
        /// </summary>
        [DataMember]
        public string pay_name { get; set; }



        /// <summary>
        /// 支付金额
        /// </summary>
        [DataMember]
        public string pay_amount { get; set; }
    }
}
