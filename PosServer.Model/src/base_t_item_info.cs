/*
 * Describes one sellable item as a data contract, with its code, name, category, unit, spec,
 * prices and an optional sub-item code for combinations.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// IsReference = true keeps object identity, so an instance referenced twice is written once
    /// and then linked by id.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class base_t_item_info
    {
        [DataMember(Order = 0, IsRequired = true)]
        public string item_no { set; get; }

        [DataMember(Order = 1, IsRequired = false)]
        public string item_name { set; get; }

        [DataMember(Order = 2, IsRequired = false)]
        public string type_no { set; get; }

        [DataMember(Order = 3, IsRequired = false)]
        public string type_name { set; get; }

        [DataMember(Order = 4, IsRequired = false)]
        public string item_unit { set; get; }

        [DataMember(Order = 5, IsRequired = false)]
        public string item_spec { set; get; }

        /// <summary>
        /// item_price, isCertBag and item_no are the required members; a missing one makes
        /// deserialization fail.
        /// </summary>
        [DataMember(Order = 6, IsRequired = true)]
        public decimal item_price { set; get; }

        [DataMember(Order = 7, IsRequired = true)]
        public string isCertBag { set; get; }

        /// <summary>
        /// Optional decimals default to 0 when absent, so 0 cannot be told apart from a missing
        /// price.
        /// </summary>
        [DataMember(Order = 8, IsRequired = false)]
        public decimal item_mprice { set; get; }

        [DataMember(Order = 9, IsRequired = false)]
        public decimal item_oldprice { set; get; }

        [DataMember(Order = 10, IsRequired = false)]
        public string item_spell { set; get; }

        [DataMember(Order = 11, IsRequired = false)]
        public string item_desc { set; get; }

        [DataMember(Order = 12, IsRequired = false)]
        public string branch_no { set; get; }

        /// <summary>
        /// 组合商品的话，最子级的编号，如果是单个商品该字段为空
        /// </summary>
        [DataMember(Order = 13, IsRequired = false)]
        public string item_subno { set; get; }
    }
}
