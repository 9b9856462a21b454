using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Property has no DataMember, so DataContractSerializer leaves it out.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberSalemanGoalTaskResponse
    {
    
       public base_saleman_goal_task lstData { get; set; }
    }
}
