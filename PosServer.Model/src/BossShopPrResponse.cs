/*
 * Reply to the service request, made of a success flag and a message that are passed straight
 * through.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 用于小老板程序请求服务
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossShopPrResponse
    {
        #region Model
        /// <summary>
        /// Defaults to false until the sender sets it.
        /// </summary>
        private bool _success;
        private string _message;
        [DataMember]
        public bool success
        {
            set { _success = value; }
            get { return _success; }
        }
        [DataMember]
        public string message
        {
            set { _message = value; }
            get { return _message; }
        }
        #endregion Model

    }
}
