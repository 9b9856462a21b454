using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Without DataMember attributes, DataContractSerializer writes none of these properties, so
    /// this type carries no data on the wire.
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_GetOperidPwd
    {
        public string shopid { set; get; }
        public string operid { set; get; }
        public string pwd { set; get; }
    }
}
