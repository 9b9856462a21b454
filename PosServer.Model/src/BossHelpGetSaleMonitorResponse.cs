/*
 * Carries sales monitoring figures: sales against a goal, month totals, comparisons with the last
 * month and with yesterday, gross profit and member ratios, and order counts and averages. Each is
 * a decimal that is stored as given.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class BossHelpGetSaleMonitorResponse
    {
		private decimal _sale_amt;
        [DataMember]
        public decimal sale_amt
        {
            get { return _sale_amt; }
            set { _sale_amt = value; }
        }
		private decimal _sale_amt_goal;
        [DataMember]
        public decimal sale_amt_goal
        {
            get { return _sale_amt_goal; }
            set { _sale_amt_goal = value; }
        }
		/// <summary>
		/// Stored as given. It is not derived from sale_amt and sale_amt_goal here, so the two can
		/// disagree.
		/// </summary>
		private decimal _finish_rate;
        [DataMember]
        public decimal finish_rate
        {
            get { return _finish_rate; }
            set { _finish_rate = value; }
        }
		private decimal _month_saleamt;
        [DataMember]
        public decimal month_saleamt
        {
            get { return _month_saleamt; }
            set { _month_saleamt = value; }
        }
		private decimal _month_completion;
        [DataMember]
        public decimal month_completion
        {
            get { return _month_completion; }
            set { _month_completion = value; }
        }
		/// <summary>
		/// Both comparison fields hold whatever value the producer sends. Nothing here fixes
		/// whether it is a difference or a ratio.
		/// </summary>
		private decimal _Compared_with_lastmonth;
        [DataMember]
        public decimal Compared_with_lastmonth
        {
            get { return _Compared_with_lastmonth; }
            set { _Compared_with_lastmonth = value; }
        }
		/// <summary>
		/// Unset, it reads as 0, the same as "no change".
		/// </summary>
		private decimal _From_yesterday;
        [DataMember]
        public decimal From_yesterday
        {
            get { return _From_yesterday; }
            set { _From_yesterday = value; }
        }
		private decimal _gross_profit_amt;
        [DataMember]
        public decimal gross_profit_amt
        {
            get { return _gross_profit_amt; }
            set { _gross_profit_amt = value; }
        } 
		private decimal _gross_profit_rate;
        [DataMember]
        public decimal gross_profit_rate
        {
            get { return _gross_profit_rate; }
            set { _gross_profit_rate = value; }
        }
		private decimal _member_gross_profit_rate;
        [DataMember]
        public decimal member_gross_profit_rate
        {
            get { return _member_gross_profit_rate; }
            set { _member_gross_profit_rate = value; }
        }
		/// <summary>
		/// A count held as a decimal, so it can carry a fraction even though orders are whole
		/// units.
		/// </summary>
		private decimal _guest_order_number;
        [DataMember]
        public decimal guest_order_number
        {
            get { return _guest_order_number; }
            set { _guest_order_number = value; }
        }
		/// <summary>
		/// Not computed from guest_order_number here. If guest_order_number is 0, this field simply
		/// keeps its supplied value.
		/// </summary>
		private decimal _guest_order_amt_avg;
        [DataMember]
        public decimal guest_order_amt_avg
        {
            get { return _guest_order_amt_avg; }
            set { _guest_order_amt_avg = value; }
        }
		private decimal _member_guest_order_rate;
        [DataMember]
        public decimal member_guest_order_rate
        {
            get { return _member_guest_order_rate; }
            set { _member_guest_order_rate = value; }
        } 
    }
}
