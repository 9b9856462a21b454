/*
 * Holds one result row that combines a card holder's identity, branch, child details, usage
 * counts, gift-certificate data and sales totals, as a flat, mutable bag of values with no
 * behaviour. Each property is a plain get/set over a private field, with no validation, conversion
 * or cross-field checks. The class is marked both [Serializable] and [DataContract].
 * DataContractSerializer sends only the properties tagged [DataMember], under their exact property
 * names, while [Serializable] field-based serialization copies every private field. Dates and
 * several numeric-looking values are strings, so their format is whatever the filler supplies, and
 * unset strings and nullable counts read as null while other numbers read as 0.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 预约课程查询
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_vip_course
    {
        /// <summary>
        /// Starts null, as every string field in this class does, and the getter returns it
        /// unchanged, so callers must allow for null when the value was never set or was absent
        /// from the received data.
        /// </summary>
        private string _openid = null;
        /// <summary>
        /// No Name or Order is given, so the wire name is the property name exactly as spelled and
        /// members are written in alphabetical order; renaming a property changes the contract seen
        /// by the other side.
        /// </summary>
        [DataMember]
        public string openid
        {
            get
            {
                return _openid;
            }
            set
            {
                _openid = value;
            }
        }

        /// <summary>
        /// Stored as given; nothing checks it against openid or mobile, so these identity values
        /// are only as consistent as the code that fills them.
        /// </summary>
        private string _card_id = null;
        [DataMember]
        public string card_id
        {
            get
            {
                return _card_id;
            }
            set
            {
                _card_id = value;
            }
        }

        /// <summary>
        /// branch_no and branch_name are independent strings; setting one does not look up or
        /// change the other.
        /// </summary>
        private string _branch_no = null;
        [DataMember]
        public string branch_no
        {
            get
            {
                return _branch_no;
            }
            set
            {
                _branch_no = value;
            }
        }

        private string _branch_name = null;
        [DataMember]
        public string branch_name
        {
            get
            {
                return _branch_name;
            }
            set
            {
                _branch_name = value;
            }
        }

        private string _mobile = null;
        [DataMember]
        public string mobile
        {
            get
            {
                return _mobile;
            }
            set
            {
                _mobile = value;
            }
        }

        private string _vip_sex = null;
        [DataMember]
        public string vip_sex
        {
            get
            {
                return _vip_sex;
            }
            set
            {
                _vip_sex = value;
            }
        }

        private string _oper_id = null;
        [DataMember]
        public string oper_id
        {
            get
            {
                return _oper_id;
            }
            set
            {
                _oper_id = value;
            }
        }

        private string _sale_name = null;
        [DataMember]
        public string sale_name
        {
            get
            {
                return _sale_name;
            }
            set
            {
                _sale_name = value;
            }
        }

        private string _branch_last = null;
        [DataMember]
        public string branch_last
        {
            get
            {
                return _branch_last;
            }
            set
            {
                _branch_last = value;
            }
        }

        private string _vip_name = null;
        [DataMember]
        public string vip_name
        {
            get
            {
                return _vip_name;
            }
            set
            {
                _vip_name = value;
            }
        }

        /// <summary>
        /// Date-like values in this class are strings, not DateTime, so nothing is parsed or
        /// format-checked on set, and comparing them compares text unless the reader parses them
        /// first.
        /// </summary>
        private string _oper_date_gi = null;
        [DataMember]
        public string oper_date_gi
        {
            get
            {
                return _oper_date_gi;
            }
            set
            {
                _oper_date_gi = value;
            }
        }

        /// <summary>
        /// Held as text, unlike the int counters further down, so arithmetic on it needs parsing
        /// and must handle null or non-numeric content.
        /// </summary>
        private string _vip_age = null;
        [DataMember]
        public string vip_age
        {
            get
            {
                return _vip_age;
            }
            set
            {
                _vip_age = value;
            }
        }

        private string _birthday = null;
        [DataMember]
        public string birthday
        {
            get
            {
                return _birthday;
            }
            set
            {
                _birthday = value;
            }
        }

        /// <summary>
        /// Kept separately from birthday; neither setter copies into the other, so both must be
        /// filled if both are read.
        /// </summary>
        private string _vip_birthday = null;
        [DataMember]
        public string vip_birthday
        {
            get
            {
                return _vip_birthday;
            }
            set
            {
                _vip_birthday = value;
            }
        }

        /// <summary>
        /// The field still exists for [Serializable] field-based serialization, which copies
        /// private fields regardless of [DataMember].
        /// </summary>
        private string _baby_name = null;
        /// <summary>
        /// Lacks [DataMember], so DataContractSerializer neither writes nor reads it: a value set
        /// before sending is dropped, and a received object leaves it null.
        /// </summary>
        public string baby_name
        {
            get
            {
                return _baby_name;
            }
            set
            {
                _baby_name = value;
            }
        }

        private string _y_age = null;
        [DataMember]
        public string y_age
        {
            get
            {
                return _y_age;
            }
            set
            {
                _y_age = value;
            }
        }

        private string _baby_sex = null;
        [DataMember]
        public string baby_sex
        {
            get
            {
                return _baby_sex;
            }
            set
            {
                _baby_sex = value;
            }
        }

        private string _baby_birthday_date = null;
        [DataMember]
        public string baby_birthday_date
        {
            get
            {
                return _baby_birthday_date;
            }
            set
            {
                _baby_birthday_date = value;
            }
        }

        /// <summary>
        /// Int defaulting to 0, so an unset count and a real zero look the same; the two counters
        /// below follow the same rule, and no sum or relation among the three is enforced.
        /// </summary>
        private int _use_num = 0;
        [DataMember]
        public int use_num
        {
            get
            {
                return _use_num;
            }
            set
            {
                _use_num = value;
            }
        }

        /// <summary>
        /// DataContractSerializer does not run field initializers when it deserializes, so a
        /// missing member keeps the type default; the 0 and null initializers here match those
        /// defaults, which a non-default initializer would not.
        /// </summary>
        private int _not_usenum = 0;
        [DataMember]
        public int not_usenum
        {
            get
            {
                return _not_usenum;
            }
            set
            {
                _not_usenum = value;
            }
        }

        private int _past_num = 0;
        [DataMember]
        public int past_num
        {
            get
            {
                return _past_num;
            }
            set
            {
                _past_num = value;
            }
        }

        private string _giftcert_no = null;
        [DataMember]
        public string giftcert_no
        {
            get
            {
                return _giftcert_no;
            }
            set
            {
                _giftcert_no = value;
            }
        }

        private string _gift_type_name = null;
        [DataMember]
        public string gift_type_name
        {
            get
            {
                return _gift_type_name;
            }
            set
            {
                _gift_type_name = value;
            }
        }

        /// <summary>
        /// Money is decimal, so a value such as 0.1 is held exactly; the setter does no rounding,
        /// sign check or scaling.
        /// </summary>
        private decimal _gift_money = 0;
        [DataMember]
        public decimal gift_money
        {
            get
            {
                return _gift_money;
            }
            set
            {
                _gift_money = value;
            }
        }

        private string _status = null;
        [DataMember]
        public string status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        private string _begin_date = null;
        [DataMember]
        public string begin_date
        {
            get
            {
                return _begin_date;
            }
            set
            {
                _begin_date = value;
            }
        }

        private string _end_date = null;
        [DataMember]
        public string end_date
        {
            get
            {
                return _end_date;
            }
            set
            {
                _end_date = value;
            }
        }

        /// <summary>
        /// The capital G is part of the serialized name, so a reader expecting gift_sum will not
        /// bind to it; unlike gift_money, this total is a string.
        /// </summary>
        private string _Gift_sum = null;
        [DataMember]
        public string Gift_sum
        {
            get
            {
                return _Gift_sum;
            }
            set
            {
                _Gift_sum = value;
            }
        }

        private string _gift_range = null;
        [DataMember]
        public string gift_range
        {
            get
            {
                return _gift_range;
            }
            set
            {
                _gift_range = value;
            }
        }

        /// <summary>
        /// First of a group of decimal totals that are filled from outside; the class computes none
        /// of them from the others.
        /// </summary>
        private decimal _re_curmoney = 0;
        [DataMember]
        public decimal re_curmoney
        {
            get
            {
                return _re_curmoney;
            }

            set
            {
                _re_curmoney = value;
            }
        }

        private decimal _re_lastmoney = 0;
        [DataMember]
        public decimal re_lastmoney
        {
            get
            {
                return _re_lastmoney;
            }

            set
            {
                _re_lastmoney = value;
            }
        }

        private decimal _re_yearmoney = 0;
        [DataMember]
        public decimal re_yearmoney
        {
            get
            {
                return _re_yearmoney;
            }

            set
            {
                _re_yearmoney = value;
            }
        }

        private decimal _re_summoney = 0;
        [DataMember]
        public decimal re_summoney
        {
            get
            {
                return _re_summoney;
            }

            set
            {
                _re_summoney = value;
            }
        }

        /// <summary>
        /// Counts in this group are decimal rather than int, so fractional quantities pass through
        /// unchanged.
        /// </summary>
        private decimal _re_curnum = 0;
        [DataMember]
        public decimal re_curnum
        {
            get
            {
                return _re_curnum;
            }

            set
            {
                _re_curnum = value;
            }
        }

        /// <summary>
        /// No [DataMember]: like baby_name, DataContractSerializer skips it, so it keeps its
        /// default 0 on any object received over the data contract.
        /// </summary>
        private decimal _re_lastnum = 0;
        public decimal re_lastnum
        {
            get
            {
                return _re_lastnum;
            }

            set
            {
                _re_lastnum = value;
            }
        }

        private decimal _re_yesnum = 0;
        /// <summary>
        /// Also outside the data contract, so of the four re_ count properties only re_curnum and
        /// re_sumnum cross the wire.
        /// </summary>
        public decimal re_yesnum
        {
            get
            {
                return _re_yesnum;
            }

            set
            {
                _re_yesnum = value;
            }
        }

        private decimal _re_sumnum = 0;
        [DataMember]
        public decimal re_sumnum
        {
            get
            {
                return _re_sumnum;
            }

            set
            {
                _re_sumnum = value;
            }
        }

        /// <summary>
        /// Decimal count with default 0, not derived from use_num or the re_ counts.
        /// </summary>
        private decimal _sele_num = 0;
        [DataMember]
        public decimal sele_num
        {
            get
            {
                return _sele_num;
            }

            set
            {
                _sele_num = value;
            }
        }

        /// <summary>
        /// The average is stored, not calculated: nothing here divides a total by a count, so it
        /// stays 0 unless set and does not follow later changes to the totals.
        /// </summary>
        private decimal _cust_avgprice = 0;
        [DataMember]
        public decimal cust_avgprice
        {
            get
            {
                return _cust_avgprice;
            }

            set
            {
                _cust_avgprice = value;
            }
        }

        private decimal _avg_retnum = 0;
        [DataMember]
        public decimal avg_retnum
        {
            get
            {
                return _avg_retnum;
            }

            set
            {
                _avg_retnum = value;
            }
        }

        private string _last_saledate = null;
        [DataMember]
        public string last_saledate
        {
            get
            {
                return _last_saledate;
            }

            set
            {
                _last_saledate = value;
            }
        }

        /// <summary>
        /// Set independently of last_saledate; when one is updated, the same caller must update the
        /// other to keep them consistent.
        /// </summary>
        private int _diff_day = 0;
        [DataMember]
        public int diff_day
        {
            get
            {
                return _diff_day;
            }

            set
            {
                _diff_day = value;
            }
        }

        /// <summary>
        /// Nullable, unlike the other counters: null means no value was supplied and stays distinct
        /// from 0, so readers must check HasValue or use ?? before doing arithmetic.
        /// </summary>
        private int? _jc_qnty = null;
        [DataMember]
        public int? jc_qnty
        {
            get
            {
                return _jc_qnty;
            }

            set
            {
                _jc_qnty = value;
            }
        } 

        /// <summary>
        /// Follows the same nullable rule as jc_qnty; the two are set and read independently.
        /// </summary>
        private int? _jz_qnty = null;
        [DataMember]
        public int? jz_qnty
        {
            get
            {
                return _jz_qnty;
            }

            set
            {
                _jz_qnty = value;
            }
        }
    }
}
