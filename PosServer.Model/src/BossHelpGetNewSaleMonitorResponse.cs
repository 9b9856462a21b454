/*
 * Returns three decimal sales figures under the same names as members of the daily response, each
 * 0 when unset; gross_profit_rate is stored as given, not derived from gross_profit_amt and
 * sale_amt.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class BossHelpGetNewSaleMonitorResponse
    {
        //销售金额
        private decimal _sale_amt;
        [DataMember]
        public decimal sale_amt { get { return _sale_amt; } set { _sale_amt = value; } }

        //毛利额
        private decimal _gross_profit_amt;
        [DataMember]
        public decimal gross_profit_amt { get { return _gross_profit_amt; } set { _gross_profit_amt = value; } }
        //毛利率
        private decimal _gross_profit_rate;
        [DataMember]
        public decimal gross_profit_rate { get { return _gross_profit_rate; } set { _gross_profit_rate = value; } }
    }
}
