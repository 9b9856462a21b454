using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{   
    /// <summary>
    /// 统计
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossReportRequest
    {
        /// <summary>
        /// 操作类型,My_boss_save=,My_boss_update,My_boss_del,My_boss_sel
        /// </summary>
        [DataMember]
        public string oper_type { get; set; }  
          /// <summary>
        /// 按什么统计，keyValue，例如branch_no,golden_card_no,item_no
        /// </summary>
        [DataMember]
        public string by_type { get; set; }

        /// <summary>
        /// 统计开始时间
        /// </summary>
        [DataMember]
        public string time_begin { get; set; }

        /// <summary>
        /// 统计结束时间
        /// </summary>
        [DataMember]
        public string time_end { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [DataMember]
        public string item_no { get; set; }

        /// <summary>
        /// 营业点 branch_no
        /// </summary>
        [DataMember]
        public string branch_no { get; set; }   
    }
}
