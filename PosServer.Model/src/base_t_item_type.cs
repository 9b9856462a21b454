/*
 * Item category data contract with a code, a name and an optional parent code.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 商品類別
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class base_t_item_type
    {
        [DataMember(Order = 0, IsRequired = true)]
        public string type_no { set; get; }

        [DataMember(Order = 1, IsRequired = true)]
        public string type_name { set; get; }

        /// <summary>
        /// Optional; stays null when absent.
        /// </summary>
        [DataMember(Order = 2, IsRequired = false)]
        public string parentno { set; get; }
    }
}
