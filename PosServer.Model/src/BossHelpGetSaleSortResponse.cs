/*
 * Response contract that carries the major-category sales results as a list of SaleSort entries in
 * lstData.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetSaleSortResponse
    {
        /// <summary>
        /// 大类销售查询
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<SaleSort> lstData { get; set; }
    }
}
