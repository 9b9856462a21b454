/*
 * Holds one sale-detail row: an operation date, a total amount and a total quantity.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class Saledetail
    {
		/// <summary>
		/// The date is a string, so it is compared and sorted as text unless the reader parses it.
		/// </summary>
		private string _oper_date;
        [DataMember]
        public string oper_date
        {
            get { return _oper_date; }
            set { _oper_date = value; }
        } 
		private decimal _total_amt;
        [DataMember]
        public decimal total_amt
        {
            get { return _total_amt; }
            set { _total_amt = value; }
        } 
		/// <summary>
		/// An int, unlike the decimal amount. A fractional quantity cannot be held here.
		/// </summary>
		private int _total_qty;
        [DataMember]
        public int total_qty
        {
            get { return _total_qty; }
            set { _total_qty = value; }
        } 
    }
}
