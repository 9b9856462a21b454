/*
 * Returns totals for one sales period: the retail amount and count, the overall charge amount, and
 * separate amounts for count-based charges, project charges and gift sales. Each value is a
 * string, and the notes mark the amounts as fen, so callers scale them before showing yuan.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetSaleproportionResponse
    {
        //本周期零售销售金额(分) 
        private string _goods_amt;

        //本周期零售销售数量
        private string _goods_num;

        //本周期汇总销售金额(分)
        private string _charge_amt;

        //本周期计次金额(分)
        private string _jici_charge_amt;

        //本周期项目金额(分)
        private string _xiangmu_charge_amt;

        //本周期售礼金额(分)
        private string _voucher_bag_amt;

        /// <summary>
        /// If the amount is in fen as noted, "12345" means 123.45 yuan. goods_num is a count and
        /// takes no such scaling.
        /// </summary>
        [DataMember]
        public string goods_amt
        {
            get { return _goods_amt; }
            set { _goods_amt = value; }
        }

        [DataMember]
        public string goods_num
        {
            get { return _goods_num; }
            set { _goods_num = value; }
        }

        [DataMember]
        public string charge_amt
        {
            get { return _charge_amt; }
            set { _charge_amt = value; }
        }

        [DataMember]
        public string jici_charge_amt
        {
            get { return _jici_charge_amt; }
            set { _jici_charge_amt = value; }
        }

        [DataMember]
        public string xiangmu_charge_amt
        {
            get { return _xiangmu_charge_amt; }
            set { _xiangmu_charge_amt = value; }
        }

        [DataMember]
        public string voucher_bag_amt
        {
            get { return _voucher_bag_amt; }
            set { _voucher_bag_amt = value; }
        }
    }
}
