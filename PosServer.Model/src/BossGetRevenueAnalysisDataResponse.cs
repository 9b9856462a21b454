/*
 * Shapes revenue analysis results for a chart, with the response sending one list of string labels
 * and three lists of decimal values. LineAnalysis holds a single point made of a DateTime and
 * three nullable decimals. KpiLineModel has the same four list members as the response but carries
 * no contract attributes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetRevenueAnalysisDataResponse
    {	
        private	 List<string> _SeriesData0;	
        private	 List<decimal> _SeriesData1;	
        private	 List<decimal> _SeriesData2;	
        private	 List<decimal> _SeriesData3;


        [DataMember]
        public List<string> SeriesData0
        {
            get { return _SeriesData0 ; }
            set { _SeriesData0 = value; }
        }
        [DataMember]
        public List<decimal> SeriesData1
        {
            get { return _SeriesData1 ; }
            set { _SeriesData1 = value; }
        }
        [DataMember]
        public List<decimal> SeriesData2
        {
            get { return _SeriesData2 ; }
            set { _SeriesData2 = value; }
        }
        [DataMember]
        public List<decimal> SeriesData3
        {
            get { return _SeriesData3 ; }
            set { _SeriesData3 = value; }
        }
    }

    /// <summary>
    /// Its members differ in type from the response lists: a DateTime against strings, and nullable
    /// decimals against plain decimals. Turning points into lists therefore needs a date format and
    /// a rule for nulls.
    /// </summary>
    public class LineAnalysis
    {	
        private	 DateTime _SeriesData0;	
        /// <summary>
        /// Nullable, so a missing value stays distinct from zero while held in this type.
        /// </summary>
        private	 decimal? _SeriesData1;	
        private	 decimal? _SeriesData2;	
        private	 decimal? _SeriesData3;


        public DateTime  SeriesData0
        {
            get { return _SeriesData0 ; }
            set { _SeriesData0 = value; }
        }
        public decimal?  SeriesData1
        {
            get { return _SeriesData1 ; }
            set { _SeriesData1 = value; }
        }
        public decimal?  SeriesData2
        {
            get { return _SeriesData2 ; }
            set { _SeriesData2 = value; }
        }
        public decimal?  SeriesData3
        {
            get { return _SeriesData3 ; }
            set { _SeriesData3 = value; }
        }
    }

    /// <summary>
    /// With no contract attributes, all four public read-write properties would be included if this
    /// type were serialized by the data contract serializer.
    /// </summary>
    public class KpiLineModel
    {	
        private	 List<string> _SeriesData0;	
        private	 List<decimal> _SeriesData1;	
        private	 List<decimal> _SeriesData2;	
        private	 List<decimal> _SeriesData3;


        public List<string> SeriesData0
        {
            get { return _SeriesData0 ; }
            set { _SeriesData0 = value; }
        }
        public List<decimal> SeriesData1
        {
            get { return _SeriesData1 ; }
            set { _SeriesData1 = value; }
        }
        public List<decimal> SeriesData2
        {
            get { return _SeriesData2 ; }
            set { _SeriesData2 = value; }
        }
        public List<decimal> SeriesData3
        {
            get { return _SeriesData3 ; }
            set { _SeriesData3 = value; }
        }
    }
}
