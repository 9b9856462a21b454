/*
 * Returns three decimal figures as a data contract, each serialized under its property name and 0
 * when unset; month_completion is stored as given, not computed from the goal and the actual
 * amount.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class BossHelpGetCurmonth_salecaseResponse
    {
        //月目标金额
        private decimal _sale_amt_goal;
        [DataMember]
        public decimal sale_amt_goal { get { return _sale_amt_goal; } set { _sale_amt_goal = value; } }

        //实销金额
        private decimal _month_saleamt;
        [DataMember]
        public decimal month_saleamt { get { return _month_saleamt; } set { _month_saleamt = value; } }

        //完成率
        private decimal _month_completion;
        [DataMember]
        public decimal month_completion { get { return _month_completion; } set { _month_completion = value; } }

    }
}
