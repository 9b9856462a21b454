/*
 * Takeaway statistics reply, built from the same pie and bar chart types as the cash statistics
 * reply.
 */
using System;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetTakeawayStatisticsDataResponse
    {
        [System.Runtime.Serialization.DataMember]
        public PieModel pie { get; set; }
        [System.Runtime.Serialization.DataMember]
        public BarModel bar { get; set; }
    }
}
