/*
 * Holds one cashier's summary row for a branch: branch and cashier identifiers and names, plus
 * sale, refund and give totals.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    /// <summary>
    /// 店铺汇总
    /// </summary>
    [Serializable]
    [DataContract()]
    public class Cashierquery
    {
        /// <summary>
        /// 实体类 Cashierquery 。
        /// </summary>
        private string _branch_name;
        /// <summary>
        /// The branch and cashier codes and names are plain strings, with nothing to keep them
        /// consistent with each other.
        /// </summary>
        private string _branch_no;
        private string _cashierno;
        private string _cashiername;
        /// <summary>
        /// The three amounts are separate totals. Nothing here nets refund_amt or give_amt against
        /// sale_amt.
        /// </summary>
        private decimal _sale_amt;
        private decimal _refund_amt;
        private decimal _give_amt;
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
        public string cashierno
        {
            get { return _cashierno; }
            set { _cashierno = value; }
        }
        [DataMember]
        public string cashiername
        {
            get { return _cashiername; }
            set { _cashiername = value; }
        }
        [DataMember]
        public decimal sale_amt
        {
            get { return _sale_amt; }
            set { _sale_amt = value; }
        }
        [DataMember]
        public decimal refund_amt
        {
            get { return _refund_amt; }
            set { _refund_amt = value; }
        }
        /// <summary>
        /// Like the other amounts, it reads as 0 if never set.
        /// </summary>
        [DataMember]
        public decimal give_amt
        {
            get { return _give_amt; }
            set { _give_amt = value; }
        }
    }
}
