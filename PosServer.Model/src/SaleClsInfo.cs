/*
 * One sales category entry, pairing a category code with its name; the response for category sales
 * returns these in its list. Both values are plain strings with no validation.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    /// <summary>
    /// 营业额
    /// </summary>
    [Serializable]
    [DataContract]
    public class SaleClsInfo
    {
        #region 模型

        /// <summary>
        /// The code and the name are set independently, so nothing ties a name to its code or
        /// prevents duplicate codes in a list.
        /// </summary>
        private string _item_clsno;
        private string _item_clsname;
        /// <summary>
        /// 分类编码
        /// </summary>
        [DataMember]
        public string item_clsno
        {
            set { _item_clsno = value; }
            get { return _item_clsno; }
        }
        /// <summary>
        /// 分类名称
        /// </summary>
        [DataMember]
        public string item_clsname
        {
            set { _item_clsname = value; }
            get { return _item_clsname; }
        }
        #endregion Model

    }
}
