using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Each property is marked with DataMember, so DataContractSerializer writes all of them
    /// on the wire.
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_GetOperidPwd
    {
        [DataMember]
        public string shopid { set; get; }
        [DataMember]
        public string operid { set; get; }
        [DataMember]
        public string pwd { set; get; }
    }
}
