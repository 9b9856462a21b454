using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// No member is required, and amounts, dates and points travel as strings that callers must parse.
    /// </summary>
    [DataContract]
    [Serializable]
    public class base_t_rm_vip_acclist
    {

        [DataMember(Order = 0)]
        public string card_id { get; set; }


        [DataMember(Order = 1)]
        public string card_no { get; set; }


        /// <summary>
        /// 储值消费的门店信息
        /// </summary>
        [DataMember(Order = 2)]
        public string branch_no { get; set; }


        [DataMember(Order = 3)]
        public string oper_id { get; set; }


        /// <summary>
        /// 储值消费的日期
        /// </summary>
        [DataMember(Order = 4)]
        public string ope_date { get; set; }


        /// <summary>
        /// 流水号
        /// </summary>
        [DataMember(Order = 5)]
        public string flow_no { get; set; }


        /// <summary>
        /// 消费金额
        /// </summary>
        [DataMember(Order = 6)]
        public string consum_amt { get; set; }


        /// <summary>
        /// 赠送的积分数
        /// </summary>
        [DataMember(Order = 7)]
        public string acc_num { get; set; }

        [DataMember(Order = 8)]
        public string memo { get; set; }

        //卡扣tips
        [DataMember(Order = 9)]
        public  string oper_des{ set; get; }
    }
}
