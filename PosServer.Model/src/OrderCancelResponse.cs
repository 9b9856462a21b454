/*
 * Empty response contract; the cancel call returns no data fields.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class OrderCancelResponse
    {
    }

}
