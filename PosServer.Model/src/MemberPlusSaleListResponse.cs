/*
 * Response carrying a list of PlusSaleitem rows, whose fields are all strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberPlusSaleListResponse
    {
        [DataMember]
        public List<PlusSaleitem> lstData { get; set; }
    }
}
