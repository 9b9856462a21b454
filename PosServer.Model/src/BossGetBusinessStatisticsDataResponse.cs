/*
 * Business statistics reply: lstData lists dish-type rows, each a name with an amount and its
 * rate, and TempPieAndBar pairs one legend label with one series value.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetBusinessStatisticsDataResponse
    {
        [System.Runtime.Serialization.DataMember]
        public List<DishTypeStatisticsModel> lstData { get; set; }
    }

    public class DishTypeStatisticsModel
    {
        public string TypeName { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// AmountRate is stored as given and not worked out from Amount here, and the type does not
        /// fix its scale.
        /// </summary>
        public decimal AmountRate { get; set; }
    }

    public class TempPieAndBar
    {
        public string LegendData { get; set; }
        public decimal SeriesData { get; set; }
    }
}
