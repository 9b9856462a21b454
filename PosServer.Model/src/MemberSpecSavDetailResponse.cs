/*
 * Response listing SpecSavDetailDto2 rows of flags, item and rate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSpecSavDetailResponse
    {
        [DataMember]
        public List<SpecSavDetailDto2> lstData { get; set; }
    }


    /// <summary>
    /// Has no attributes, so serializers write all three public string properties.
    /// </summary>
    public class SpecSavDetailDto2
    {
        public string flags { get; set; }

        public string item { get; set; }

        public string rate { get; set; }
    }
}
