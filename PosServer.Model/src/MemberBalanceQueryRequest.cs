/*
 * Balance query pair: the request carries only a card number, and the response returns two decimal
 * amounts, balance and savLimitAmt.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //(请求参数)会员余额查询
    [DataContract]
    [Serializable]
    public class MemberBalanceQueryRequest
    {
        [DataMember]
        public string card_id { get; set; }   //卡号
    }

    //(返回参数)会员余额查询
    [DataContract]
    [Serializable]
    public class MemberBalanceQueryResponse
    {
        [DataMember]
        public decimal balance { get; set; }     //余额
        [DataMember]
        public decimal savLimitAmt { get; set; }         //储值额度
    }
}
