/*
 * Returns customer trend analysis results as four lists: one of string labels and three of decimal
 * values. Each is a data member, so the serializer writes each list under its property name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetCustomerTrendAnalysisDataResponse
    {	
        /// <summary>
        /// Nothing here keeps the label list and the three value lists the same length, so code
        /// that reads them by index depends on whoever fills them.
        /// </summary>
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
}
