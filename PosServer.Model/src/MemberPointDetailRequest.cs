/*
 * Paged query for a card's point details; pageindex and pagesize are plain ints, and the contract
 * enforces no range on them.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //(请求参数)会员积分明细表
    [DataContract]
    [Serializable]
    public class MemberPointDetailRequest
    {
        [DataMember]
        public string card_id { get; set; }   //卡号

        [DataMember]
        public int pageindex { set; get; } //当前页索引 从0开始

        [DataMember]
        public int pagesize { set; get; } //每页合数
    }
}
