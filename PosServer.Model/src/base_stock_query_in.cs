/*
 * Pairs an item number with a sale quantity for stock queries.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class base_stock_query_in
    {
         [DataMember]
        public string item_no { get; set; }

        /// <summary>
        /// Decimal, so fractional quantities fit.
        /// </summary>
        [DataMember]
       public decimal sale_qty { get; set; }
    }
}
