/*
 * Returns revenue ratio chart data as a single RatioAnalysisModel, which pairs a legend list with
 * three named decimal series and an integer x axis. RatioAnalysisQueryDto holds three plain
 * decimals named like the model's series lists. Only the response wrapper carries contract
 * attributes, so the serializer infers the model's contract from its public properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetRevenueRatioDataResponse
    {	
        private	 RatioAnalysisModel  _Data;

        [DataMember]
        public RatioAnalysisModel Data
        {
            get { return _Data ; }
            set { _Data = value; }
        }
    }
    /// <summary>
    /// Nothing ties the series lengths to xAxisData, or the legend count to the three series.
    /// Whoever fills them must keep them aligned for a chart to index them together.
    /// </summary>
    public class RatioAnalysisModel
    {
        
        private	 List<string>  _LegendData;	
        private	 string  _SeriesName1;	
        private	 List<decimal>  _SeriesData1;	
        private	 string  _SeriesName2;	
        private	 List<decimal>  _SeriesData2;	
        private	 string  _SeriesName3;	
        private	 List<decimal>  _SeriesData3;	
        /// <summary>
        /// These are integers, unlike the string labels in the trend responses, so x axis values
        /// travel as numbers.
        /// </summary>
        private	 List<int>  _xAxisData;

        public List<string> LegendData
        {
            get { return _LegendData ; }
            set { _LegendData = value; }
        }
        public string SeriesName1
        {
            get { return _SeriesName1 ; }
            set { _SeriesName1 = value; }
        }
        public List<decimal> SeriesData1
        {
            get { return _SeriesData1 ; }
            set { _SeriesData1 = value; }
        }
        public string SeriesName2
        {
            get { return _SeriesName2 ; }
            set { _SeriesName2 = value; }
        }
        public List<decimal> SeriesData2
        {
            get { return _SeriesData2 ; }
            set { _SeriesData2 = value; }
        }
        public string SeriesName3
        {
            get { return _SeriesName3 ; }
            set { _SeriesName3 = value; }
        }
        public List<decimal> SeriesData3
        {
            get { return _SeriesData3 ; }
            set { _SeriesData3 = value; }
        }
        public List<int> xAxisData
        {
            get { return _xAxisData ; }
            set { _xAxisData = value; }
        }
    }

    /// <summary>
    /// Non-nullable decimals, so unset values read 0.
    /// </summary>
    public class RatioAnalysisQueryDto
    {
        private decimal _SeriesData1;
        private decimal _SeriesData2;
        private decimal _SeriesData3;
        public decimal SeriesData1
        {
            get { return _SeriesData1 ; }
            set { _SeriesData1 = value; }
        }
        public decimal SeriesData2
        {
            get { return _SeriesData2 ; }
            set { _SeriesData2 = value; }
        }
        public decimal SeriesData3
        {
            get { return _SeriesData3 ; }
            set { _SeriesData3 = value; }
        }
    }
}
