/*
 * Two data contracts for an item attribute. Each holds a multiCode/multiName pair and an
 * optionCode/optionName pair. ItemAttrubuteOther adds item_no, so that each row in a flat list of
 * attributes says which item it belongs to.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class ItemAttrubute
    {
        [DataMember]
        public string multiCode { set; get; }
        [DataMember]
        public string multiName { set; get; }
        [DataMember]
        public string optionCode { set; get; }
        [DataMember]
        public string optionName { set; get; }
    }

    [DataContract]
    [Serializable]
    public class ItemAttrubuteOther
    {
        [DataMember]
        public string item_no { set; get; }
        [DataMember]
        public string multiCode { set; get; }
        [DataMember]
        public string multiName { set; get; }
        [DataMember]
        public string optionCode { set; get; }
        [DataMember]
        public string optionName { set; get; }
    }
}
