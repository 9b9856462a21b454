/*
 * Request for category sales that carries an operator ID and a parent category code. Each property
 * only reads and writes its private field with no checks, so a value the caller never sets stays
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 小老板查询商品分类营业接口 请求
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetSaleClsInfoRequest
    {
        #region Model
        private string _oper_id;
        /// <summary>
        /// Nothing here rejects a null or empty parent code; how either case is handled depends on
        /// the code that reads this request.
        /// </summary>
        private string _itemcls_parent;
        /// <summary>
        /// 操作员ID
        /// </summary>
        [DataMember]
        public string oper_id
        {
            set { _oper_id = value; }
            get { return _oper_id; }
        }
        /// <summary>
        /// 父分类
        /// </summary>
        [DataMember]
        public string itemcls_parent
        {
            set { _itemcls_parent = value; }
            get { return _itemcls_parent; }
        }
        #endregion Model

    }
}
