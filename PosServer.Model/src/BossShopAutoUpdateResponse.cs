/*
 * Reply to the update check with a success flag and a text message, each kept in a private field
 * behind a pass-through property.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 用于小老板程序检查plus客户端程序是否有升级
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossShopAutoUpdateResponse
    {
        #region Model
        /// <summary>
        /// Defaults to false, so a reply whose flag was never set reads as a failure.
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
