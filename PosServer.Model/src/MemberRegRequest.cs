/*
 * Adds no members, so its wire shape is base_wxsf_vip_info's alone.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberRegRequest : base_wxsf_vip_info
    {
    }
}
