using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    /// <summary>
    /// Each instance holds one attribute option, a multi code and name paired with an option code
    /// and name.
    /// </summary>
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

    /// <summary>
    /// This type has no DataMember attributes, so under DataContract none of its properties are
    /// serialized.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ItemAttrubuteOther
    {
        public string item_no { set; get; }
        public string multiCode { set; get; }
        public string multiName { set; get; }
        public string optionCode { set; get; }
        public string optionName { set; get; }
    }
}
