/*
 * Request naming the card whose salesman binding is asked for.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipBindSalemanRequest
    {
        [DataMember]
        public string card_id { get; set; }
    }
}
