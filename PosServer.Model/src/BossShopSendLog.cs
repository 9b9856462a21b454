/*
 * Request and response for a log call: the request passes shopid, date and logtype, and the
 * response returns a success flag with a message, matching the other shop log contracts.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;


    [Serializable]
    [DataContract]
    public class BossShopgetlogRequest
    {
        [DataMember]
        public string shopid { get; set; }

        [DataMember]
        public string date { get; set; }

        [DataMember]
        public string logtype { get; set; }
    }

    /// <summary>
    /// （LOG日志
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossShopgetlogResponse
    {
        [DataMember]
        public bool success { get; set; }

        [DataMember]
        public string message { get; set; }
    }
}
