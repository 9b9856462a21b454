/*
 * Response listing a card's special savings as SpecSavDto2 rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSpecSavResponse
    {
        [DataMember]
        public List<SpecSavDto2> lstData { get; set; }
    }

    /// <summary>
    /// Untagged type, so all four public properties are serialized. flow_id is the same integer
    /// that MemberSpecSavDetailRequest takes.
    /// </summary>
    public class SpecSavDto2
    {
        public int flow_id { get; set; }

        public string card_id { get; set; }

        public string spec_name { get; set; }

        public decimal valid_amt { get; set; }
    }
}
