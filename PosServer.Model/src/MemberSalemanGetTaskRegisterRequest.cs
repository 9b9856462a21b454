/*
 * Request for a guide to take on a task, naming the plan by plan_no and the member by card_id.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //(请求参数)POS导购领取任务
    [DataContract]
    [Serializable]
    public class MemberSalemanGetTaskRegisterRequest
    {
        [DataMember]
        public string plan_no{ set; get; }
        [DataMember]
        public string card_id { set; get; }

       
    }
}
