/*
 * Carries the Upt analysis as a list of UptAnalysis rows, each giving a branch, an oper_date, a
 * guest order amount, count and average amount, and an isvip flag, all as strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetUptAnalysisResponse
    {
        /// <summary>
        /// Null until set; check it before iterating.
        /// </summary>
        private List<UptAnalysis> _lstData;
        [DataMember]
        public List<UptAnalysis> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }

    }

    [Serializable]
    [DataContract]
    public class UptAnalysis
    {
        private string _branch_name;
        private string _branch_no; 
        private string _oper_date; 
        private string _guest_order_amt;
        /// <summary>
        /// Unlike Guestdetail.guest_order_number, which is an int defaulting to 0, this one is a
        /// string, so an unset value is null and parsing it as a number is the reader's job.
        /// </summary>
        private string _guest_order_number;
        /// <summary>
        /// guest_order_amt_avg is stored as sent, not computed from guest_order_amt and
        /// guest_order_number, so nothing here keeps the three consistent.
        /// </summary>
        private string _guest_order_amt_avg;
        /// <summary>
        /// isvip is also a string; this class does not define which values count as true.
        /// </summary>
        private string _isvip;

        [DataMember]
        public string branch_name
        {
            get { return _branch_name; }
            set { _branch_name = value; }
        }
        [DataMember]
        public string branch_no
        {
            get { return _branch_no; }
            set { _branch_no = value; }
        }
        [DataMember]
        public string oper_date
        {
            get { return _oper_date; }
            set { _oper_date = value; }
        }
        [DataMember]
        public string guest_order_amt
        {
            get { return _guest_order_amt; }
            set { _guest_order_amt = value; }
        }
        [DataMember]
        public string guest_order_number
        {
            get { return _guest_order_number; }
            set { _guest_order_number = value; }
        }
        [DataMember]
        public string guest_order_amt_avg
        {
            get { return _guest_order_amt_avg; }
            set { _guest_order_amt_avg = value; }
        }
        [DataMember]
        public string isvip
        {
            get { return _isvip; }
            set { _isvip = value; }
        }

    }
}
