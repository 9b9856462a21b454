using System;

namespace PosServer.Model
{
    /// <summary>
    /// Uses the same PieModel and BarModel as the cash statistics response, so both get the same
    /// chart shape.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetTakeawayStatisticsDataResponse
    {
        public PieModel pie { get; set; }
        public BarModel bar { get; set; }
    }
}
