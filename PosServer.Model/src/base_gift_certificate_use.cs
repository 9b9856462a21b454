/*
 * Wraps a single gift certificate number as a data-contract record. The one property passes
 * straight through to its private field and holds null until set.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// 礼券使用记录表(base_gift_certificate_use)
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_gift_certificate_use
    {
        #region Model
        /// <summary>
        /// 礼券编号
        /// </summary>
        [DataMember]
        public string giftcert_no
        {
            get { return _giftcert_no; }
            set { _giftcert_no = value; }
        }
        #endregion Model

        /// <summary>
        /// 礼券编号
        /// </summary>
        private string _giftcert_no;
    }
}
