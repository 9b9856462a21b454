/*
 * Paged gift query reply: Total carries the total count and lstData the rows, each a BackDishModel
 * with a sheet number, food item, amount and reason.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossGetGiftQueryDataResponse
    {
        /// <summary>
        /// 总数
        /// </summary>
        public int Total { get; set; }
        public List<BackDishModel> lstData { get; set; }

        
    }

    public class BackDishModel
    {
        public int Total { get; set; }
        public string SheetNo { get; set; }
        public string FoodItem { get; set; }
        public decimal Amount { get; set; }
        public string Reason { get; set; }
    }
}
