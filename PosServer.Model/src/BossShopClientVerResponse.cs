/*
 * Reply to the client version check, made of a success flag and a message, both passed straight
 * through their properties.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 用于检查plus客户端版本，有升级则需要用户重新下载菜单和大条码规则
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossShopClientVerResponse
    {
        #region Model
        private bool _success;
        /// <summary>
        /// Null until set, so readers should allow for a reply that has no message.
        /// </summary>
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
