/*
 * Returns price change orders as a list of ItemChangePriceOrder rows, each holding branch, sheet,
 * flag, operator and date fields as plain strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class ItemChangePriceOrderQueryResponse
    {
        [DataMember]
        public List<ItemChangePriceOrder> lstData { get; set; }
    }

    /// <summary>
    /// Row type carried in lstData; every property is a string, so flags and dates reach callers
    /// unparsed.
    /// </summary>
    public class ItemChangePriceOrder
    {
        [DataMember]
        public string branch_no { get; set; }

        [DataMember]
        public string branch_name { get; set; }

        [DataMember]
        public string confirm_manName { get; set; }

        [DataMember]
        public string sheet_no { get; set; }

        [DataMember]
        public string branch_flag { get; set; }

        [DataMember]
        public string flag_name { get; set; }

        [DataMember]
        public string import_flag { get; set; }
        [DataMember]
        public string oper_name { get; set; }
        /// <summary>
        /// Dates arrive as strings, so ordering or comparing them needs parsing first.
        /// </summary>
        [DataMember]
        public string oper_date { get; set; }
        [DataMember]
        public string work_date { get; set; }
        [DataMember]
        public string memo { get; set; }
 
    }

}
