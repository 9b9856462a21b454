using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 小老板查询商品分类营业接口 返回
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetSaleClsInfoResponse
    {
        #region Model
        /// <summary>
        /// 分类列表
        /// </summary>
        [DataMember]
        public List<SaleClsInfo> lstData { get; set; }
        #endregion Model

    }
}
