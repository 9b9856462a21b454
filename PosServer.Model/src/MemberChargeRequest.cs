/*
 * Three charge request contracts. Each inherits the charge record fields of
 * base_wxsf_member_save_list and adds a request_data string. MemberChargeSupportSendAmountRequest
 * also lists sale_flows as base_gift_certificate_use_item entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //微信会员充值请求参数
    [DataContract]
    [Serializable]
    public class MemberChargeRequest : base_wxsf_member_save_list    //继承会员充值表
    {
        [DataMember]
        public string request_data { set; get; }  //充值请求参数
    }

    //风火轮会员充值请求参数
    [DataContract]
    [Serializable]
    public class MemberChargeJavaRequest : base_wxsf_member_save_list    //继承会员充值表
    {
        [DataMember]
        public string request_data { set; get; }  //充值请求参数
    }

    //微信会员充值并支援送金额请求参数
    [DataContract]
    [Serializable]
    public class MemberChargeSupportSendAmountRequest : base_wxsf_member_save_list    //继承会员充值表
    {
        [DataMember]
        public string request_data { set; get; }  //充值请求参数

        /// <summary>
        /// sale_flows is the only member that sets MemberChargeSupportSendAmountRequest apart from
        /// the other two request contracts.
        /// </summary>
        [DataMember]
        public List<base_gift_certificate_use_item> sale_flows { set; get; }    //其它支付方式

    }
}
