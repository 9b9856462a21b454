/*
 * Carries the category and brand of goods linked to a coupon, each as a code plus a display name.
 * Every property passes straight through to its own private field, so a fresh instance holds null
 * in all four until set.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// 优惠券关联的商品
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_fav_item
    {
        #region Model
        /// <summary>
        /// 商品大类
        /// </summary>
        [DataMember]
        public string item_clsno
        {
            // Serializers see this property rather than the backing field, because under the data
            // contract only members marked DataMember are written.
            get { return _item_clsno; }
            set { _item_clsno = value; }
        }

        /// <summary>
        /// 商品大类名称
        /// </summary>
        [DataMember]
        public string item_clsname
        {
            get { return _item_clsname; }
            // Nothing ties this name to the category code, so the two can be set separately and
            // can disagree.
            set { _item_clsname = value; }
        }

        /// <summary>
        /// 商品品牌
        /// </summary>
        [DataMember]
        public string item_band
        {
            get { return _item_band; }
            set { _item_band = value; }
        }

        /// <summary>
        /// 商品品牌名称
        /// </summary>
        [DataMember]
        public string item_brandname
        {
            get { return _item_brandname; }
            set { _item_brandname = value; }
        }
        #endregion Model


        /// <summary>
        /// 商品大类
        /// </summary>
        private string _item_clsno;

        /// <summary>
        /// 商品大类名称
        /// </summary>
        private string _item_clsname;

        /// <summary>
        /// 商品品牌
        /// </summary>
        private string _item_band;

        /// <summary>
        /// 商品品牌名称
        /// </summary>
        private string _item_brandname;

    }
}
