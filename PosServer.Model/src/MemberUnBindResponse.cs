using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //游客解绑会员
    [DataContract]
    [Serializable]
    public class MemberUnBindResponse
    {
    }
}
