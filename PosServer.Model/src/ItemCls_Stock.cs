/*
 * One row of the stock-by-class result. It holds branch class and item class codes with their
 * names, plus the stock quantity and amount.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 参数传入类
    /// </summary>
    [DataContract]
    [Serializable]
    public class ItemCls_Stock
    {
        [DataMember]
        public String branch_clsno { get; set; }
        [DataMember]
        public String branch_clsname { get; set; }
        [DataMember]
        public String item_clsno { get; set; }
        [DataMember]
        public String item_clsname { get; set; }
        /// <summary>
        /// Quantity and amount are strings, so callers must parse them before doing arithmetic.
        /// </summary>
        [DataMember]
        public String stock_qty { get; set; }
        [DataMember]
        public String stock_amt { get; set; }

    }
}
