/*
 * Carries one store ID to the update check. The property passes values straight through, so a null
 * or empty ID is not rejected here.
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
    public class BossShopAutoUpdateRequest
    {
        #region Model
        private string _shopid;
        /// <summary>
        /// 门店ID
        /// </summary>
        [DataMember]
        public string shopid
        {
            set { _shopid = value; }
            get { return _shopid; }
        }
        #endregion Model

    }
}
