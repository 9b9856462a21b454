/*
 * Carries one branch's operation totals: sales, purchases, deductions, fees, per-person and
 * per-space averages, profit, gross profit rate and cost. Each value is a decimal that is stored
 * as given.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class BossHelpGetOperationResponse
    {
		/// <summary>
		/// A decimal field that is never assigned reads as 0. Zero therefore does not tell an unset
		/// total apart from a real zero.
		/// </summary>
		private decimal _sale_amt;
        [DataMember]
        public decimal sale_amt
        {
            get { return _sale_amt; }
            set { _sale_amt = value; }
        }
		private decimal _buy_amt;
        [DataMember]
        public decimal buy_amt
        {
            get { return _buy_amt; }
            set { _buy_amt = value; }
        }
		private decimal _sale_deduct_amt;
        [DataMember]
        public decimal sale_deduct_amt
        {
            get { return _sale_deduct_amt; }
            set { _sale_deduct_amt = value; }
        }
		private decimal _branch_fee;
        [DataMember]
        public decimal branch_fee
        {
            get { return _branch_fee; }
            set { _branch_fee = value; }
        }
		/// <summary>
		/// The averages are stored as given. Nothing here divides or derives them from sale_amt.
		/// </summary>
		private decimal _sale_amt_people_avg;
        [DataMember]
        public decimal sale_amt_people_avg
        {
            get { return _sale_amt_people_avg; }
            set { _sale_amt_people_avg = value; }
        }
		private decimal _sale_amt_space_avg;
        [DataMember]
        public decimal sale_amt_space_avg
        {
            get { return _sale_amt_space_avg; }
            set { _sale_amt_space_avg = value; }
        }
		private decimal _profit_amt;
        [DataMember]
        public decimal profit_amt
        {
            get { return _profit_amt; }
            set { _profit_amt = value; }
        }
		/// <summary>
		/// The rate is not computed from profit_amt and sale_amt here. Its scale, fraction or
		/// percent, is whatever the producer supplied.
		/// </summary>
		private decimal _gross_profit_rate;
        [DataMember]
        public decimal gross_profit_rate
        {
            get { return _gross_profit_rate; }
            set { _gross_profit_rate = value; }
        }
		private decimal _cost_amt;
        [DataMember]
        public decimal cost_amt
        {
            get { return _cost_amt; }
            set { _cost_amt = value; }
        }
    }
}
