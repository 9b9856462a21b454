/*
 * Request contract that carries only the shop id for a check call.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Data-contract serializers send only DataMember properties.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossCheckAuthcodeRequest
    {
        /// <summary>
        /// 商店号
        /// </summary>
        [DataMember]
        public string shopid { get; set; }
    }
}
