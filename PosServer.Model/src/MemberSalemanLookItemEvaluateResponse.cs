/*
 * Item evaluation results, typed base_saleman_look_evaluate_ser like the service evaluation
 * response's list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSalemanLookItemEvaluateResponse
    {
        [DataMember]
        public List<base_saleman_look_evaluate_ser> lstData { get; set; }
    }
}
