/*
 * Request contract for sales by major category over a custom date range. Unlike the item-level
 * request, it has no category or paging fields.
 */
using System;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetSaleSortRequest
    {
        [System.Runtime.Serialization.DataMember]
        public String branchno { get; set; }//网点号
        [System.Runtime.Serialization.DataMember]
        public String oper_id { get; set; }//员工编号
        /// <summary>
        /// Dates are strings, not DateTime, so the yyyy-MM-dd format is not enforced here.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String date_fm { get; set; }//【yyyy-MM-dd】自定义日期起
        [System.Runtime.Serialization.DataMember]
        public String date_to { get; set; }//【yyyy-MM-dd】自定义日期止
    }
}
