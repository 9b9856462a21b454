/*
 * Returns base_gold_task_yyt rows in lstData, null if the payload omits the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetGoldTaskYytResponse
    {
        [DataMember]
        public List<base_gold_task_yyt> lstData { get; set; }
    }
}
