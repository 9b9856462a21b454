/*
 * Returns member figures for a period: the new member count with their spending amount and visit
 * count, the top-up amount, and the total member visit count and spending. Each value is a string,
 * so counts and amounts need parsing before any sum or ratio.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetVipAnalysisResponse
    {
        //指定周期内新增会员数
        private string _member_add_num;

        //指定周期内新增会员消费额
        private string _member_add_consume_amt;

        //指定周期内新增会员消费次数
        private string _member_add_consume_num;

        //指定周期内充值金额
        private string _member_charge_amt;

        //指定周期内会员消费次数
        private string _member_consume_num;

        //指定周期内会员消费总金额
        private string _member_consume_amt;

        /// <summary>
        /// A value such as "20" must be parsed before use. Null means the producer never set it.
        /// </summary>
        [DataMember]
        public string member_add_num
        {
            get { return _member_add_num; }
            set { _member_add_num = value; }
        }

        [DataMember]
        public string member_add_consume_amt
        {
            get { return _member_add_consume_amt; }
            set { _member_add_consume_amt = value; }
        }

        [DataMember]
        public string member_add_consume_num
        {
            get { return _member_add_consume_num; }
            set { _member_add_consume_num = value; }
        }

        /// <summary>
        /// The top-up amount is reported apart from the consume amounts, and nothing in this class
        /// links them.
        /// </summary>
        [DataMember]
        public string member_charge_amt
        {
            get { return _member_charge_amt; }
            set { _member_charge_amt = value; }
        }

        [DataMember]
        public string member_consume_num
        {
            get { return _member_consume_num; }
            set { _member_consume_num = value; }
        }

        [DataMember]
        public string member_consume_amt
        {
            get { return _member_consume_amt; }
            set { _member_consume_amt = value; }
        }
    }
}
