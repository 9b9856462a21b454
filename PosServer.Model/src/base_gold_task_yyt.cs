/*
 * One operator's task record holding deduction settings (way, ladder flag, star_goalda and
 * end_goalda bounds, rate), deduction number and amount, target data, VIP amount total, flow id
 * and max_goalda.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  [DataContract]
  [Serializable]
    public class base_gold_task_yyt
    {
        #region Model
        /// <summary>
        /// 经办人
        /// </summary>
        [DataMember]
        public string oper_id { set; get; }
        [DataMember]
        public string deduct_way { set; get; }
        [DataMember]
        public string ladder_flag { set; get; }
        /// <summary>
        /// These bounds and deduct_rat are strings while max_goalda is decimal, so callers convert
        /// before comparing them.
        /// </summary>
        [DataMember]
        public string star_goalda { set; get; }
        [DataMember]
        public string end_goalda { set; get; }
        [DataMember]
        public string deduct_rat { set; get; }
        [DataMember]
        public decimal deduct_num { set; get; }
        [DataMember]
        public decimal deduct_amt { set; get; }
        /// <summary>
        /// 达标数据
        /// </summary>
        [DataMember]
        public decimal target_data { set; get; }
        /// <summary>
        /// Decimal totals default to 0 when unset.
        /// </summary>
        [DataMember]
        public decimal sum_vip_amount { set; get; }
        [DataMember]
        public string flow_id { set; get; }
        [DataMember]
        public decimal max_goalda { set; get; }
        #endregion Model        
    }
}
