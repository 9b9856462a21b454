/*
 * Same-day statistics reply that nests two levels under lstData: each project has a name, an
 * optional total and a list of named detail amounts.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetBusinessStatisticsTheDayDataResponse
    {
   

        [System.Runtime.Serialization.DataMember]
        public List<ProjectStatisticsModel> lstData { get; set; }
    }

    /// <summary>
    /// TotalAmount is nullable, so a missing total stays distinct from zero, and nothing in the
    /// type makes it equal the sum of the Details amounts.
    /// </summary>
    public class ProjectStatisticsModel
    {
        /// <summary>
        /// 类型名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 总计
        /// </summary>
        public decimal? TotalAmount { get; set; }
        /// <summary>
        /// 明细
        /// </summary>
        public List<StatisticsDetailModel> Details { get; set; }
    }

    public class StatisticsDetailModel
    {
        public string Name { get; set; }
        public decimal Amount { get; set; }
    }
}
