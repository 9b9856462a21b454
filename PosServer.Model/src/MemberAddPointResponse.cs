using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //会员增加积分
    [DataContract]
    [Serializable]
    public class MemberAddPointResponse
    {
    }
}
