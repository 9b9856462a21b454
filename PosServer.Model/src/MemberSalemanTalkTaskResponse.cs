/*
 * Response wrapping base_saleman_talk_task records in lstData for the talk task query.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public  class MemberSalemanTalkTaskResponse
    {
        [DataMember]
        public List<base_saleman_talk_task> lstData { get; set; }
    }
}
