/*
 * Point query pair: the request sends a card number, and the response returns the current,
 * accumulated and consumed point totals as decimals, so fractional points can be carried.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //(请求参数)会员积分查询
    [DataContract]
    [Serializable]
    public class MemberPointQueryRequest
    {
        [DataMember]
        public string card_id { get; set; }   //卡号
    }

    //(返回参数)会员积分查询
    [DataContract]
    [Serializable]
    public class MemberPointQueryResponse
    {
         [DataMember]
         public decimal now_acc_num { get; set; }     //现有积分
         [DataMember]
         public decimal acc_num { get; set; }         //累计积分
         [DataMember]
         public decimal dec_num { get; set; }         //累计消费积分
    }
}
