/*
 * Returns has_pwd as an int flag rather than a bool.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //方法描述： 会员是否已设密码查询返回参数
    [DataContract]
    [Serializable]
    public class MemberHasPwdResponse
    {
        [DataMember]
        public int has_pwd { get; set; }  //1 已设置 0未设置
    }
}
