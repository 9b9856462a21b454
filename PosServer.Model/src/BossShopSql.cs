/*
 * Request and response for a per-shop call: the request sends shopid with a pr_content string, and
 * the response returns a success flag and a message.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class BossShopdiysqlRequest
    {
        [DataMember]
        public string shopid { get; set; }
        [DataMember]
        public string pr_content { get; set; }
    }

    [Serializable]
    [DataContract]
    public class BossShopdiysqlResponse
    {
        [DataMember]
        public bool success { get; set; }

        [DataMember]
        public string message { get; set; }
    }

}
