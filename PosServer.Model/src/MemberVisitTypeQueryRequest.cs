/*
 * Visit type query with no parameters, which serializes as an empty body.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVisitTypeQueryRequest
    {
    }
}
