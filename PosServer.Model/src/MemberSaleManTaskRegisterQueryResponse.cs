/*
 * Response listing t_task_register rows for a salesman task register query.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSaleManTaskRegisterQueryResponse
    {
        [DataMember]
        public List<t_task_register> lstData { get; set; }
    }

    /// <summary>
    /// Carries no [DataContract], so DataContractSerializer treats it as a plain type and writes
    /// every public property, including talk_result and talk_status, whatever their [DataMember]
    /// marks.
    /// </summary>
    public class t_task_register
    {
        [DataMember]
        public string sheet_no { get; set; }

        [DataMember]
        public string approve_flag { get; set; }

        [DataMember]
        public string call_type { get; set; }

        [DataMember]
        public string talk_date { get; set; }

        public string talk_result { get; set; }

        public string talk_status { get; set; }

    }
}
