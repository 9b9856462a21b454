/*
 * Response wrapping base_vip_course records in lstData for the course query.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipCourseResponse
    {
        [DataMember]
        public List<base_vip_course> lstData { get; set; }
    }
}
