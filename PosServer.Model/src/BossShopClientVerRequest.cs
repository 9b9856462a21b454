/*
 * Client version check request holding a store ID, a version string and an optional operation
 * time. All three are plain pass-through properties, and none of them is validated or compared
 * here.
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
    public class BossShopClientVerRequest
    {
        #region Model
        private string _shopid;
        /// <summary>
        /// Kept as free text, so any ordering or comparison of versions has to be done by whoever
        /// reads it.
        /// </summary>
        private string _ver;
        /// <summary>
        /// Nullable, so a request can leave the time out; it stays null until set, whereas a plain
        /// DateTime would default to DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _operdate;
        /// <summary>
        /// 需升级门店ID
        /// </summary>
        [DataMember]
        public string shopid
        {
            set { _shopid = value; }
            get { return _shopid; }
        }
        /// <summary>
        /// 客户端版本
        /// </summary>
        [DataMember]
        public string ver
        {
            set { _ver = value; }
            get { return _ver; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        [DataMember]
        public Nullable<DateTime> operdate
        {
            set { _operdate = value; }
            get { return _operdate; }
        }
        #endregion Model

    }
}
