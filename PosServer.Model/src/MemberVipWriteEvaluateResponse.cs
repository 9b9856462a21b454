/*
 * Empty response that serializes with no members.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public  class MemberVipWriteEvaluateResponse
    {
    }
}
