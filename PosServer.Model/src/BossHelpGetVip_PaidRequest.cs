/*
 * Request contract for a member spending query, filtered by branch, operator and date range.
 * search and oper_type are plain strings, so this type itself does not check for an empty search
 * or an oper_type outside 0 and 1.
 */
using System;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetVip_PaidRequest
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
        public String search { get; set; }//会员条件 条件为空时 查排名前 30 的会员
        [System.Runtime.Serialization.DataMember]
        public String oper_type { get; set; }//老板(承包商)角色： 0 在职老板(承包商) 1离职老板(承包商)
    }
}
