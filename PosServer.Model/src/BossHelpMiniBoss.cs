/*
 * Request and response contracts for one exchange: the request sends only an activecode string,
 * and the response reports success with a message and returns shopid, security and product
 * strings.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class BossHelpminibossmqinfoRequest
    {
        [DataMember]
        public string activecode { get; set; }
    }

    [Serializable]
    [DataContract]
    public class BossHelpminibossmqinfoResponse
    {
        [DataMember]
        public bool success { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public string shopid { get; set; }
        [DataMember]
        public string security { get; set; }
        [DataMember]
        public string product { get; set; }
    }
}
