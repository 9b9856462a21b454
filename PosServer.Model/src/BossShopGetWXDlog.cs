/*
 * Defines the request and response for this call: the request carries shopid, date and logtype,
 * all as plain strings with no parsing here, and the response returns a success flag plus a
 * message text.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;


    [Serializable]
    [DataContract]
    public class BossShopgetwxdlogRequest
    {
        [DataMember]
        public string shopid { get; set; }

        [DataMember]
        public string date { get; set; }

        [DataMember]
        public string logtype { get; set; }
    }

    /// <summary>
    /// （发送WXDLOG日志
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossShopgetwxdlogResponse
    {
        [DataMember]
        public bool success { get; set; }

        [DataMember]
        public string message { get; set; }
    }
}
