/*
 * Reply to the store rental service request with a success flag and a message, both stored in
 * private fields behind pass-through properties.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 用于小老板程序请求我们的门店租赁服务
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossShopIndexResponse
    {
        #region Model
        private bool _success;
        /// <summary>
        /// Null unless set, even when success is true.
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
