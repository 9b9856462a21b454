/*
 * Request and response for linking a shop to an address: the request sends shopid, ip and region
 * strings, and the response reports a success flag and a message.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;


    [Serializable]
    [DataContract]
    public class BossShopIpRequest
    {
        [DataMember]
        public string shopid { get; set; }

        [DataMember]
        public string ip { get; set; }

        [DataMember]
        public string region { get; set; }
    }

    /// <summary>
    /// 配置店铺IP对应关系,传的tsi（母公司）给IP库
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossShopIpResponse
    {
        [DataMember]
        public bool success { get; set; }

        [DataMember]
        public string message { get; set; }
    }
}
