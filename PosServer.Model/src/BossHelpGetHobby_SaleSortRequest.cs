/*
 * Request contract for a paged query of item sales within one category over a custom date range.
 * Every member is a string marked DataMember, so DataContractSerializer writes each one.
 */
using System;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetHobby_SaleSortRequest
    {
        [System.Runtime.Serialization.DataMember]
        public String branchno { get; set; }//网点号
        [System.Runtime.Serialization.DataMember]
        public String oper_id { get; set; }//员工编号
        [System.Runtime.Serialization.DataMember]
        public String date_fm { get; set; }//【yyyy-MM-dd】自定义日期起
        [System.Runtime.Serialization.DataMember]
        public String date_to { get; set; }//【yyyy-MM-dd】自定义日期止
        [System.Runtime.Serialization.DataMember]
        public String sort_no { get; set; }//大类
        [System.Runtime.Serialization.DataMember]
        public String pageindex { get; set; }//页数
        [System.Runtime.Serialization.DataMember]
        public String pagesize { get; set; }//每页数据
    }
}
