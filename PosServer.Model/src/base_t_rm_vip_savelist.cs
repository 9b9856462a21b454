/*
 * Data contract for one member-card top-up record: card identity, branch, operator, date, flow
 * number, amount, resulting balance and notes. With DataContract on the class, only DataMember
 * properties are serialized, under their property names since no Name is given, so a new property
 * without the attribute is left out of the serialized form.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    #region base_t_rm_vip_savelist
    /// <summary>
    /// 会员充值记录
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_t_rm_vip_savelist
    {
        /// <summary>
        /// Every value, including ope_date, consum_amt and acc_num, is a string, so no date or
        /// decimal format is enforced here. A caller adding "50.00" to "120.50" must parse both as
        /// decimals first. Because of [Serializable], formatters that use it write these private
        /// fields by name, so renaming a field changes that form even if the property names stay
        /// the same.
        /// </summary>
        private string _card_id;
        private string _card_no;
        private string _branch_no;
        private string _oper_id;
        private string _ope_date;
        private string _flow_no;
        private string _consum_amt;
        private string _acc_num;
        private string _memo;
        private string _oper_des;

        /// <summary>
        /// 会员卡id
        /// </summary>
        [DataMember]
        public string card_id { get { return _card_id; } set { _card_id = value; } }
        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string card_no { get { return _card_no; } set { _card_no = value; } }
        /// <summary>
        /// 店号
        /// </summary>
        [DataMember]
        public string branch_no { get { return _branch_no; } set { _branch_no = value; } }
        /// <summary>
        /// 操作员
        /// </summary>
        [DataMember]
        public string oper_id { get { return _oper_id; } set { _oper_id = value; } }
        /// <summary>
        /// 操作日期
        /// </summary>
        [DataMember]
        public string ope_date { get { return _ope_date; } set { _ope_date = value; } }
        /// <summary>
        /// 流水号
        /// </summary>
        [DataMember]
        public string flow_no { get { return _flow_no; } set { _flow_no = value; } }
        /// <summary>
        /// 充值金额(操作金额)
        /// </summary>
        [DataMember]
        public string consum_amt { get { return _consum_amt; } set { _consum_amt = value; } }
        /// <summary>
        /// 累计金额(卡余额)
        /// </summary>
        [DataMember]
        public string acc_num { get { return _acc_num; } set { _acc_num = value; } }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string memo { get { return _memo; } set { _memo = value; } }
        /// <summary>
        /// 操作说明
        /// </summary>
        [DataMember]
        public string oper_des { get { return _oper_des; } set { _oper_des = value; } }
    }
    #endregion
}
