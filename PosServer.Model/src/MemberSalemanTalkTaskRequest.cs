/*
 * Talk task query keyed by a single sale_id string.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSalemanTalkTaskRequest
    {
        [DataMember]
        public string sale_id { get; set; }
    }
}
