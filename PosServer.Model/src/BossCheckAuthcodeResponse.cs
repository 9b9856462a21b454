/*
 * Reply contract for the check call, holding a success flag and a text message.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Both properties are DataMember, so a data-contract serializer sends each one.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossCheckAuthcodeResponse
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        [DataMember]
        public bool success { get; set; }
        /// <summary>
        /// 信息
        /// </summary>
        [DataMember]
        public string message { get; set; }
    }
}
