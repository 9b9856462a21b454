using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Property has no DataMember, so DataContractSerializer leaves it out.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberSalemanExecuteTaskResponse
    {
          public base_salamn_write_task lstData { get; set; }
    }
}
