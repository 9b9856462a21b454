/*
 * Holds a set of summary figures as fifteen decimals, all defaulting to 0 and all exposed as data
 * members. Three families share the suffixes _1, _2 and _3 (n_vip_num, oper_money, vip_money).
 * These are followed by one average with an _a pair of values and a second average with a _b pair.
 * The class computes none of these, so callers fill every value, and any relation between them,
 * such as an average matching its pair, is up to the filler. Because 0 is both the default and a
 * valid figure, an unset value cannot be told apart from a real zero.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 消费汇总
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class base_vip_month_comparecs
    {
        #region private 变量

        /// <summary>
        /// The _1, _2 and _3 fields are three parallel slots; nothing ties a slot to a period or
        /// checks that the same index means the same thing across the three families.
        /// </summary>
        decimal _n_vip_num_1 = 0;
        decimal _n_vip_num_2 = 0;
        decimal _n_vip_num_3 = 0;
        decimal _oper_money_1 = 0;
        decimal _oper_money_2 = 0;
        decimal _oper_money_3 = 0;
        decimal _vip_money_1 = 0;
        decimal _vip_money_2 = 0;
        decimal _vip_money_3 = 0;
        /// <summary>
        /// Declared next to super_num_a and under_num_a, but no code here compares those values
        /// with this average or checks their total.
        /// </summary>
        decimal _avg_retnum = 0;
        decimal _super_num_a = 0;
        decimal _under_num_a = 0;
        /// <summary>
        /// The same layout repeats with the _b pair; a reader that divides by any of these values
        /// must guard for 0 first, since decimal division by zero throws DivideByZeroException.
        /// </summary>
        decimal _avg_custprice = 0;
        decimal _super_num_b = 0;
        decimal _under_num_b = 0;

        #endregion

        #region 属性

        /// <summary>
        /// Decimal type, so fractional values pass through; code that needs a whole number must
        /// round or check it.
        /// </summary>
        [DataMember]
        public decimal n_vip_num_1
        {
            get
            {
                return _n_vip_num_1;
            }
            set
            {
                _n_vip_num_1 = value;
            }
        }
        [DataMember]
        public decimal n_vip_num_2
        {
            get
            {
                return _n_vip_num_2;
            }
            set
            {
                _n_vip_num_2 = value;
            }
        }
        [DataMember]
        public decimal n_vip_num_3
        {
            get
            {
                return _n_vip_num_3;
            }
            set
            {
                _n_vip_num_3 = value;
            }
        }
        /// <summary>
        /// Money fields are decimal for exact base-10 amounts, and no rounding to a currency
        /// precision happens on set.
        /// </summary>
        [DataMember]
        public decimal oper_money_1
        {
            get
            {
                return _oper_money_1;
            }
            set
            {
                _oper_money_1 = value;
            }
        }
        [DataMember]
        public decimal oper_money_2
        {
            get
            {
                return _oper_money_2;
            }
            set
            {
                _oper_money_2 = value;
            }
        }
        [DataMember]
        public decimal oper_money_3
        {
            get
            {
                return _oper_money_3;
            }
            set
            {
                _oper_money_3 = value;
            }
        }
        [DataMember]
        public decimal vip_money_1
        {
            get
            {
                return _vip_money_1;
            }
            set
            {
                _vip_money_1 = value;
            }
        }
        [DataMember]
        public decimal vip_money_2
        {
            get
            {
                return _vip_money_2;
            }
            set
            {
                _vip_money_2 = value;
            }
        }
        [DataMember]
        public decimal vip_money_3
        {
            get
            {
                return _vip_money_3;
            }
            set
            {
                _vip_money_3 = value;
            }
        }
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
        [DataMember]
        public decimal super_num_a
        {
            get
            {
                return _super_num_a;
            }
            set
            {
                _super_num_a = value;
            }
        }
        [DataMember]
        public decimal under_num_a
        {
            get
            {
                return _under_num_a;
            }
            set
            {
                _under_num_a = value;
            }
        }
        [DataMember]
        public decimal avg_custprice
        {
            get
            {
                return _avg_custprice;
            }
            set
            {
                _avg_custprice = value;
            }
        }
        [DataMember]
        public decimal super_num_b
        {
            get
            {
                return _super_num_b;
            }
            set
            {
                _super_num_b = value;
            }
        }
        [DataMember]
        public decimal under_num_b
        {
            get
            {
                return _under_num_b;
            }
            set
            {
                _under_num_b = value;
            }
        }

        #endregion

    }
}
