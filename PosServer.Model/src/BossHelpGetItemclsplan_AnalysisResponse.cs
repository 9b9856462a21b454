/*
 * Returns the category plan analysis results as a list of Itemclsplan_Analysis rows.
 */
using System;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetItemclsplan_AnalysisResponse
    {
		/// <summary>
		/// Stays null unless set, because no list is created by default.
		/// </summary>
		[DataMember]
        public List<Itemclsplan_Analysis> lstData { get; set; }
    }
}
