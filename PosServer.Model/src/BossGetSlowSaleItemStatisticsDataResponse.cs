/*
 * Slow-sale item reply: a list of rows in the ItemStatisticsModel shape shared with the popular
 * item reply.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetSlowSaleItemStatisticsDataResponse
    {
        [System.Runtime.Serialization.DataMember]
        public List<ItemStatisticsModel> lstData { get; set; }
    }


}
