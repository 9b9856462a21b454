/*
 * Request and response contracts for one shop-level call: the request identifies the shop by
 * shopid and passes date and logtype as strings, and the response carries only a success flag and
 * a message.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;


    [Serializable]
    [DataContract]
    public class BossstartbillprintRequest
    {
        [DataMember]
        public string shopid { get; set; }

        [DataMember]
        public string date { get; set; }

        [DataMember]
        public string logtype { get; set; }
    }

    /// <summary>
    /// （打印补单日志） 
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossstartbillprintResponse
    {
        [DataMember]
        public bool success { get; set; }

        [DataMember]
        public string message { get; set; }
    }
}
