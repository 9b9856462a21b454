/*
 * Empty request; the check takes no parameters.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberHasPlusRequest
    {
     
    }
}
