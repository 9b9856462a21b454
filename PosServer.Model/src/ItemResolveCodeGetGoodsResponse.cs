/*
 * Defines a serializable data contract for one resolved goods item, carrying its branch, item
 * identity, prices, quantity, amount, unit, size, plan and goods-type flag; every property is a
 * DataMember, so all of them take part in DataContract serialization.
 */
using System;


using System.Runtime.Serialization;

namespace PosServer.Model
{
    #region ItemResolveCode_GetGoods
    [Serializable]
    [DataContract]
    public class ItemResolveCodeGetGoodsResponse
    {
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string item_no { get; set; }
        [DataMember]
        public string item_name { get; set; }
        /// <summary>
        /// Prices, quantity and amount use decimal, so money values keep exact base-10 digits
        /// through serialization.
        /// </summary>
        [DataMember]
        public decimal source_price { get; set; }
        [DataMember]
        public decimal sale_price { get; set; }
        [DataMember]
        public decimal sale_qty { get; set; }
        [DataMember]
        public decimal sale_amt { get; set; }
        [DataMember]
        public string unit_no { get; set; }
        [DataMember]
        public string item_size { get; set; }
        [DataMember]
        public string plan_no { get; set; }
        /// <summary>
        /// 货品类型
        /// </summary>
        [DataMember]
        public string spec_flag { get; set; }
    }
    #endregion
}
