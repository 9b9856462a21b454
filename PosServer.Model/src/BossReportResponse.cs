/*
 * Wraps a list of base_boss_report rows as one serializable data-contract response.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace PosServer.Model
{    
    [Serializable]
    [DataContract]
    public class BossReportResponse
    {        
         [DataMember]
        public List<base_boss_report> lstData { get; set; }
    }
}
