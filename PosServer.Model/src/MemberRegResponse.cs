/*
 * Shares the base_wxsf_vip_info shape with MemberRegRequest and adds no members.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberRegResponse : base_wxsf_vip_info
    {

    }
}
