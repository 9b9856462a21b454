/*
 * Wraps sale business statistics results as one list of ProjectStatisticsModel rows, sent under
 * the member name lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetSaleBusinessStatisticsDataResponse
    {

        private List<ProjectStatisticsModel> _lstData;

        [DataMember]
        public List<ProjectStatisticsModel> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }
}
