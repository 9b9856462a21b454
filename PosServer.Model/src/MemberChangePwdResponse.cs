using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //(返回参数)会员修改密码还是设密码
    [DataContract]
    [Serializable]
    public class MemberChangePwdResponse
    {

    }
}
