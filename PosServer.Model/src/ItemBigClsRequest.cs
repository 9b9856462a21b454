/*
 * Empty request contract for the ItemBigCls query, so the call sends no parameters.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class ItemBigClsRequest
    {
    }
}
