/*
 * Carries payment-flow totals split by payment channel. Each channel has a pair of fields: an _amt
 * value and a _num value. Every value is a string, not a number.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class BossHelpGetPayflowAnalysisResponse
    {
		/// <summary>
		/// A string, so any number format or rounding comes from the code that fills it. Nothing
		/// here does arithmetic on it.
		/// </summary>
		private string _rmb_cash_pay_amt;
        [DataMember]
        public string rmb_cash_pay_amt
        {
            get { return _rmb_cash_pay_amt; }
            set { _rmb_cash_pay_amt = value; }
        }
		/// <summary>
		/// The _num half of the pair. As a string, it can be null or empty as well as hold a
		/// numeric count.
		/// </summary>
		private string _rmb_cash_pay_num;
        [DataMember]
        public string rmb_cash_pay_num
        {
            get { return _rmb_cash_pay_num; }
            set { _rmb_cash_pay_num = value; }
        }
		/// <summary>
		/// The zfb, wx, card, other, sup, swx and szf channels each follow the same _amt and _num
		/// pattern.
		/// </summary>
		private string _zfb_pay_amt;
        [DataMember]
        public string zfb_pay_amt
        {
            get { return _zfb_pay_amt; }
            set { _zfb_pay_amt = value; }
        }
		private string _zfb_pay_num;
        [DataMember]
        public string zfb_pay_num
        {
            get { return _zfb_pay_num; }
            set { _zfb_pay_num = value; }
        }
		private string _wx_pay_amt;
        [DataMember]
        public string wx_pay_amt
        {
            get { return _wx_pay_amt; }
            set { _wx_pay_amt = value; }
        }
		private string _wx_pay_num;
        [DataMember]
        public string wx_pay_num
        {
            get { return _wx_pay_num; }
            set { _wx_pay_num = value; }
        }
		private string _card_pay_amt;
        [DataMember]
        public string card_pay_amt
        {
            get { return _card_pay_amt; }
            set { _card_pay_amt = value; }
        }
		private string _card_pay_num;
        [DataMember]
        public string card_pay_num
        {
            get { return _card_pay_num; }
            set { _card_pay_num = value; }
        }
		private string _other_pay_amt;
        [DataMember]
        public string other_pay_amt
        {
            get { return _other_pay_amt; }
            set { _other_pay_amt = value; }
        }
		private string _other_pay_num;
        [DataMember]
        public string other_pay_num
        {
            get { return _other_pay_num; }
            set { _other_pay_num = value; }
        }
		/// <summary>
		/// Nothing here links the sup channel to the other channels or adds it to them. No field
		/// holds a grand total across the channels.
		/// </summary>
		private string _sup_pay_amt;
        [DataMember]
        public string sup_pay_amt
        {
            get { return _sup_pay_amt; }
            set { _sup_pay_amt = value; }
        }
		private string _sup_pay_num;
        [DataMember]
        public string sup_pay_num
        {
            get { return _sup_pay_num; }
            set { _sup_pay_num = value; }
        }
		private string _swx_pay_amt;
        [DataMember]
        public string swx_pay_amt
        {
            get { return _swx_pay_amt; }
            set { _swx_pay_amt = value; }
        }
		private string _swx_pay_num;
        [DataMember]
        public string swx_pay_num
        {
            get { return _swx_pay_num; }
            set { _swx_pay_num = value; }
        }
		/// <summary>
		/// The last channel pair. A consumer that wants an overall total must add up all eight _amt
		/// strings itself.
		/// </summary>
		private string _szf_pay_amt;
        [DataMember]
        public string szf_pay_amt
        {
            get { return _szf_pay_amt; }
            set { _szf_pay_amt = value; }
        }
		private string _szf_pay_num;
        [DataMember]
        public string szf_pay_num
        {
            get { return _szf_pay_num; }
            set { _szf_pay_num = value; }
        }
    }
}
