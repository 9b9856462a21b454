using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //微信会员充值查询请求参数
    [DataContract]
    [Serializable]
    public class MemberChargeQueryRequest : base_wxsf_member_save_list    //继承会员充值表
    {
    }
}
