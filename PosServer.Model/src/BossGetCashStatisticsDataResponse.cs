/*
 * Cash statistics reply made of two chart-shaped parts, a pie of named values and a bar of labels
 * with numbers; PieModel and BarModel are also reused by the takeaway statistics reply.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetCashStatisticsDataResponse
    {
        /// <summary>
        /// 快捷支付统计
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public PieModel pie { get; set; }
        /// <summary>
        /// 快捷支付方式
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BarModel bar { get; set; }
    }

    public class PieModel
    {
        public List<string> LegendData { get; set; }
        public List<TempClass> SeriesData { get; set; }
       
    }
    public class TempClass
    {
        public string name { get; set; }
        public decimal value { get; set; }
    }

    /// <summary>
    /// YAxisData and SeriesData are separate lists, and the type does not keep their lengths or
    /// order matched.
    /// </summary>
    public class BarModel
    {
        public List<string> YAxisData { get; set; }
        public List<decimal> SeriesData { get; set; }
    }


}
