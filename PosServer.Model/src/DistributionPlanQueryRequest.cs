/*
 * Request contract naming the distribution plan to look up by its plan number.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class DistributionPlanQueryRequest
    {
         [DataMember]
        public string plan_no { get; set; }
    }
}
