/*
 * Returns cur_amount as a string rather than a decimal.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //(返回参数)通过店导购查询会员
    [DataContract]
    [Serializable]
    public class MemberYestodayAwardBySalemanResponse
    {
        [DataMember]
        public string cur_amount { get; set; }  //当前补贴金额
    }
}
