/*
 * Pairs a membership card id with one tag name as a data-contract record. A card with several tags
 * therefore needs one instance per tag.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// 会员拥有的标签
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_vip_label
    {
        #region Model
        /// <summary>
        /// 会员卡
        /// </summary>
        [DataMember]
        public string card_id
        {
            get { return _card_id; }
            set { _card_id = value; }
        }

        /// <summary>
        /// 标签名称
        /// </summary>
        [DataMember]
        public string tag_name
        {
            // Stored exactly as given, with no trimming or case change, so matching tag names
            // depends on the exact text.
            get { return _tag_name; }
            set { _tag_name = value; }
        }
        #endregion Model


        /// <summary>
        /// 会员卡
        /// </summary>
        private string _card_id;

        /// <summary>
        /// 标签名称
        /// </summary>
        private string _tag_name;

    }
}
