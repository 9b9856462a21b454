/*
 * Visit types returned as base_visit_type_query records in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVisitTypeQueryResponse
    {
        [DataMember]
        public List<base_visit_type_query> lstData { get; set; }
    }
}
