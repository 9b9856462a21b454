/*
 * Request contract filtering item attribute lookups by branch, item number, item class number,
 * item mode and an operation type; every filter is a string, so unset ones arrive as null.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class ItemQueryAttributeRequest
    {
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string item_no { get; set; }
        [DataMember]
        public string item_clsno { get; set; }
        [DataMember]
        public string oper_type { get; set; }
        /// <summary>
        /// base_t_item_info 内的 item_mode值
        /// </summary>
        [DataMember]
        public string item_mode { get; set; }
    }
}
