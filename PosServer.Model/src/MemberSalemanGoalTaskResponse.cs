using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// The salesperson's goal task, written as lstData.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberSalemanGoalTaskResponse
    {
    
       [DataMember]
       public base_saleman_goal_task lstData { get; set; }
    }
}
