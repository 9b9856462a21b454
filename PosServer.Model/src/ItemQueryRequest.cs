/*
 * Filter for the item query, sending branch, item number, item_clsno, oper_type and item_mode as
 * strings. Nothing in the contract marks any of them as required.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class ItemQueryRequest
    {
        [DataMember]
        public string branch_no { set; get; }

        [DataMember]
        public string item_no { set; get; }

        [DataMember]
        public string item_clsno { set; get; }

        [DataMember]
        public string oper_type { set; get; }

        [DataMember]
        public string item_mode { set; get; }
    }
}
