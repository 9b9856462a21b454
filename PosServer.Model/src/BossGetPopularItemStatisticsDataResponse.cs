/*
 * Popular item reply listing product rows; ItemStatisticsModel, declared here with a name, a
 * whole-number count and a decimal amount, also carries the item sale summary and slow-sale
 * replies.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetPopularItemStatisticsDataResponse
    {
    

        [System.Runtime.Serialization.DataMember]
        public List<ItemStatisticsModel> lstData { get; set; }
    }

    public class ItemStatisticsModel
    {
        public string ProductName { get; set; }
        public int Num { get; set; }
        public decimal Amount { get; set; }
    }

 
}
