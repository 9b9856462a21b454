/*
 * Service request that carries the same four strings as the rental request: store ID, system type,
 * contact and business need. Each property simply stores and returns its value, with no checks.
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
    public class BossShopPrRequest
    {
        #region Model
        /// <summary>
        /// Every field defaults to null, so a field the sender omits is read back as null.
        /// </summary>
        private string _shopid;
        private string _productName;
        private string _pr_name;
        /// <summary>
        /// Free text; nothing here limits its length or content.
        /// </summary>
        private string _pr_content;
        /// <summary>
        /// 门店ID
        /// </summary>
        [DataMember]
        public string shopid
        {
            set { _shopid = value; }
            get { return _shopid; }
        }
        /// <summary>
        /// 系统类型
        /// </summary>
        [DataMember]
        public string productName
        {
            set { _productName = value; }
            get { return _productName; }
        }
        /// <summary>
        /// 客户联系人
        /// </summary>
        [DataMember]
        public string pr_name
        {
            set { _pr_name = value; }
            get { return _pr_name; }
        }
        /// <summary>
        /// 业务需求
        /// </summary>
        [DataMember]
        public string pr_content
        {
            set { _pr_content = value; }
            get { return _pr_content; }
        }
        #endregion Model

    }
}
