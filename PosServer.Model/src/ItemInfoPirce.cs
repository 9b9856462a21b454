/*
 * Carries one price for an item at a branch, keyed by itemno and branchno.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class ItemInfoPirce
{
    [DataMember]
    public string itemno{get;set;}
        [DataMember]
    public string branchno{get;set;}
        [DataMember]
    public decimal price{get;set;}
}
}
