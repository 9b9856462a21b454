/*
 * Service evaluation results, sharing the element type base_saleman_look_evaluate_ser with
 * MemberSalemanLookItemEvaluateResponse.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSalemanLookSerEvaluateResponse
    {
        [DataMember]
        public List<base_saleman_look_evaluate_ser> lstData { get; set; }
    }
}
