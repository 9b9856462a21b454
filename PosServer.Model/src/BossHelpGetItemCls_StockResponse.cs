/*
 * Carries the item-class stock query result back to the caller as a serializable list of
 * ItemCls_Stock rows.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace PosServer.Model
{
    /// <summary>
    /// 返回结果类
    /// </summary>
    [DataContract]
    [Serializable]
    public class BossHelpGetItemCls_StockResponse
    {
        [DataMember]
        public List<ItemCls_Stock> lstData { get; set; }
    }
}
