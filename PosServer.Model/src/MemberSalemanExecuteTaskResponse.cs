using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Property has DataMember, so DataContractSerializer includes it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberSalemanExecuteTaskResponse
    {
          [DataMember]
          public base_salamn_write_task lstData { get; set; }
    }
}
