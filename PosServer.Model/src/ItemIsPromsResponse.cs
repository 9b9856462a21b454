/*
 * Answers whether the queried item is in a promotion through the IsProm flag, alongside msg.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
 [Serializable]
    [DataContract]
    public class ItemIsPromsResponse
    {
        [DataMember]
        public Boolean IsProm { get; set; }
        /// <summary>
        ///  提示信息
        /// </summary>
        [DataMember]
        public String msg { get; set; }
    }
}
