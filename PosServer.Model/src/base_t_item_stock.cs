/*
 * Pairs an item number with a decimal stock quantity and a string field for serialization.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class base_t_item_stock
    {
        [DataMember]
        public string item_no {get;set;}
	[DataMember]
        public decimal stock_qty {get;set;}
	[DataMember]
        public string mng_stock {get;set;}

    }
}
