/*
 * Empty request: listing vip tags needs no inputs.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetVipTagRequest
    {
    }
}
