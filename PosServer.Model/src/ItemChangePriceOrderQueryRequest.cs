/*
 * Empty request contract: the price change order query takes no parameters.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class ItemChangePriceOrderQueryRequest
    {
    }
}
