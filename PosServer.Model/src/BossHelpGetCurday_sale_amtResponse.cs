/*
 * Returns six decimal sales figures as a data contract, each serialized under its property name. A
 * property left unset stays 0, so the reader cannot tell a missing value from a true zero.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class BossHelpGetCurday_sale_amtResponse
    {
        //销售金额
        private decimal _sale_amt;
        [DataMember]
        public decimal sale_amt { get { return _sale_amt; } set { _sale_amt = value; } }

        //目标金额
        private decimal _sale_amt_goal;
        [DataMember]
        public decimal sale_amt_goal { get { return _sale_amt_goal; } set { _sale_amt_goal = value; } }

        //完成率
        private decimal _finish_rate;
        /// <summary>
        /// The value is stored as given; this class neither computes it from sale_amt and
        /// sale_amt_goal nor fixes whether it is a fraction or a percentage.
        /// </summary>
        [DataMember]
        public decimal finish_rate { get { return _finish_rate; } set { _finish_rate = value; } }
        //毛利额
        private decimal _gross_profit_amt;
        [DataMember]
        public decimal gross_profit_amt { get { return _gross_profit_amt; } set { _gross_profit_amt = value; } }
        //毛利率
        private decimal _gross_profit_rate;
        [DataMember]
        public decimal gross_profit_rate { get { return _gross_profit_rate; } set { _gross_profit_rate = value; } }
        //会员毛利率
        private decimal _member_gross_profit_rate;
        [DataMember]
        public decimal member_gross_profit_rate { get { return _member_gross_profit_rate; } set { _member_gross_profit_rate = value; } }


    }
}
