using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 将一卡通号授权到微信端（T文数据库）
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberBindResponse : base_wxsf_vip_info
    {

    }
}
