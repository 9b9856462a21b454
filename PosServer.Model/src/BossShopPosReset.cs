/*
 * Request and response for a per-shop call: the request carries just shopid, and the response
 * returns a success flag and a message.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;


    [Serializable]
    [DataContract]
    public class BossShopresetRequest
    {
        [DataMember]
        public string shopid { get; set; }
    }

    /// <summary>
    /// 系统热启动
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossShopresetResponse
    {
        [DataMember]
        public bool success { get; set; }

        [DataMember]
        public string message { get; set; }
    }
}
