/*
 * Holds one record of plan figures keyed by oper_id, as one string and forty-eight decimals
 * exchanged through data contract serialization. Each property reads and writes its own private
 * backing field. There is no validation, rounding or cross-field calculation. Any relation between
 * figures, such as a total versus its parts or a target versus what was reached, must be computed
 * and kept by the code that fills the object. A new instance has every decimal at zero and oper_id
 * at null. The decimals form eight groups of six that share one suffix pattern.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{

    /// <summary>
    /// For DataContractSerializer the DataContract attribute takes precedence over Serializable, so
    /// only the DataMember-marked properties are written. Formatters that honour Serializable
    /// instead copy the private fields by their underscore names. Renaming a property or a backing
    /// field can therefore break data already serialized by one path or the other.
    /// </summary>
    [Serializable]
	[DataContract]
	public class base_saleman_plan
	{
		/// <summary>
		/// Declaration order does not shape the data contract output. With no Order or Name on the
		/// DataMember attributes, DataContractSerializer writes members under their property names
		/// in ordinal order, for example a_sale_amt, then avg_tact_amt, then f_avg_price.
		/// </summary>
		private string _oper_id;
		/// <summary>
		/// Each group of six has the same layout: a leading value, a base quantity with _r and _r1
		/// variants, then a tact_amt pair whose _x member sits next to its unsuffixed partner. For
		/// this group that is n_vip_num, n_vip_qty, n_vip_qty_r, n_vip_qty_r1, n_tact_amt and
		/// n_tact_amt_x.
		/// </summary>
		private decimal _n_vip_num;
		private decimal _n_vip_qty;
		private decimal _n_vip_qty_r;
		private decimal _n_vip_qty_r1;
		private decimal _n_tact_amt;
		private decimal _n_tact_amt_x;
		private decimal _f_sale_num;
		private decimal _o_sale_qty;
		private decimal _o_sale_qty_r;
		private decimal _o_sale_qty_r1;
		private decimal _ft_tact_amt;
		private decimal _ft_tact_amt_x;
		private decimal _f_sale_amt;
		private decimal _o_sale_amt;
		private decimal _o_sale_amt_r;
		private decimal _o_sale_amt_r1;
		private decimal _fm_tact_amt;
		private decimal _fm_tact_amt_x;
		private decimal _t_sale_qty;
		private decimal _a_sale_qty;
		private decimal _a_sale_qty_r;
		private decimal _a_sale_qty_r1;
		private decimal _fst_tact_amt;
		private decimal _fst_tact_amt_x;
		private decimal _t_sale_amt;
		private decimal _a_sale_amt;
		private decimal _a_sale_amt_r;
		private decimal _a_sale_amt_r1;
		private decimal _fsm_tact_amt;
		private decimal _fsm_tact_amt_x;
		private decimal _f_woman_num;
		private decimal _n_woman_qty;
		private decimal _n_woman_qty_r;
		private decimal _n_woman_qty_r1;
		private decimal _wm_tact_amt;
		private decimal _wm_tact_amt_x;
		private decimal _f_ret_num;
		private decimal _m_ret_qty;
		private decimal _m_ret_qty_r;
		private decimal _m_ret_qty_r1;
		private decimal _rt_tact_amt;
		private decimal _rt_tact_amt_x;
		/// <summary>
		/// The summaries describe this last group as per-unit prices. They are still stored as
		/// plain decimals, so no division happens here, and a zero quantity elsewhere cannot raise
		/// an error inside this class.
		/// </summary>
		private decimal _f_avg_price;
		private decimal _m_avg_price;
		private decimal _m_avg_price_r;
		private decimal _m_avg_price_r1;
		private decimal _avg_tact_amt;
		private decimal _avg_tact_amt_x;
        /// <summary>
        /// oper_id is the only string member and the only one that can be null. IsRequired is left
        /// at its default, so a payload that omits it, or any decimal, deserializes without error.
        /// The missing member keeps null or zero, which cannot be told apart from an explicit zero.
        /// </summary>
        [DataMember]
		public string oper_id
		{
			set{ _oper_id=value;}
			get{return _oper_id;}
		}

        /// <summary>
        /// 指标任务-新客目标数
        /// </summary>
        [DataMember]
        public decimal n_vip_num
		{
			set{ _n_vip_num=value;}
			get{return _n_vip_num;}
		}
        /// <summary>
        /// 指标任务-新客销售件数
        /// </summary>
        [DataMember]
        public decimal n_vip_qty
		{
			// Setters accept any decimal, including negatives. The sign used for the _r return
			// members is therefore whatever the filling code chooses, and readers must follow the
			// same convention.
			set{ _n_vip_qty=value;}
			get{return _n_vip_qty;}
		}
        /// <summary>
        /// 指标任务-新客退货件数
        /// </summary>
        [DataMember]
        public decimal n_vip_qty_r
		{
			set{ _n_vip_qty_r=value;}
			get{return _n_vip_qty_r;}
		}
        /// <summary>
        /// 指标任务-新客需补货件数
        /// </summary>
        [DataMember]
        public decimal n_vip_qty_r1
		{
			set{ _n_vip_qty_r1=value;}
			get{return _n_vip_qty_r1;}
		}
        /// <summary>
        /// 指标任务-新客销售目标金额
        /// </summary>
        [DataMember]
        public decimal n_tact_amt
		{
			set{ _n_tact_amt=value;}
			get{return _n_tact_amt;}
		}
        /// <summary>
        /// 指标任务-新客消化金额
        /// </summary>
        [DataMember]
        public decimal n_tact_amt_x
		{
			set{ _n_tact_amt_x=value;}
			get{return _n_tact_amt_x;}
		}
        /// <summary>
        /// 指标任务-老客成交数
        /// </summary>
        [DataMember]
        public decimal f_sale_num
		{
			set{ _f_sale_num=value;}
			get{return _f_sale_num;}
		}
        /// <summary>
        /// 指标任务-老客销售件数
        /// </summary>
        [DataMember]
        public decimal o_sale_qty
		{
			set{ _o_sale_qty=value;}
			get{return _o_sale_qty;}
		}
        /// <summary>
        /// 指标任务-老客退货件数
        /// </summary>
        [DataMember]
        public decimal o_sale_qty_r
		{
			set{ _o_sale_qty_r=value;}
			get{return _o_sale_qty_r;}
		}
        /// <summary>
        /// 指标任务-老客需补货件数
        /// </summary>
        [DataMember]
        public decimal o_sale_qty_r1
		{
			set{ _o_sale_qty_r1=value;}
			get{return _o_sale_qty_r1;}
		}
        /// <summary>
        /// 指标任务-老客销售目标金额
        /// </summary>
        [DataMember]
        public decimal ft_tact_amt
		{
			set{ _ft_tact_amt=value;}
			get{return _ft_tact_amt;}
		}
        /// <summary>
        /// 指标任务-老客消化金额
        /// </summary>
        [DataMember]
        public decimal ft_tact_amt_x
		{
			set{ _ft_tact_amt_x=value;}
			get{return _ft_tact_amt_x;}
		}
        /// <summary>
        /// 指标任务-老客成交笔数
        /// </summary>
        [DataMember]
        public decimal f_sale_amt
		{
			// Its summary describes a count of transactions rather than an amount, and t_sale_amt
			// is described the same way. Both are decimals, so code reading them must rely on
			// which member it is, not on the amt in the name.
			set{ _f_sale_amt=value;}
			get{return _f_sale_amt;}
		}
        /// <summary>
        /// 指标任务-老客销售金额
        /// </summary>
        [DataMember]
        public decimal o_sale_amt
		{
			set{ _o_sale_amt=value;}
			get{return _o_sale_amt;}
		}
        /// <summary>
        /// 指标任务-老客退货金额
        /// </summary>
        [DataMember]
        public decimal o_sale_amt_r
		{
			set{ _o_sale_amt_r=value;}
			get{return _o_sale_amt_r;}
		}
        /// <summary>
        /// 指标任务-老客需补货金额
        /// </summary>
        [DataMember]
        public decimal o_sale_amt_r1
		{
			set{ _o_sale_amt_r1=value;}
			get{return _o_sale_amt_r1;}
		}
        /// <summary>
        /// 指标任务-老客销售目标金额
        /// </summary>
        [DataMember]
        public decimal fm_tact_amt
		{
			// The summaries for this pair match those of ft_tact_amt and ft_tact_amt_x. They are
			// still separate fields and separate data members, so setting one pair leaves the
			// other unchanged.
			set{ _fm_tact_amt=value;}
			get{return _fm_tact_amt;}
		}
        /// <summary>
        /// 指标任务-老客消化金额
        /// </summary>
        [DataMember]
        public decimal fm_tact_amt_x
		{
			set{ _fm_tact_amt_x=value;}
			get{return _fm_tact_amt_x;}
		}
        /// <summary>
        /// 指标任务-总件数
        /// </summary>
        [DataMember]
        public decimal t_sale_qty
		{
			// The summaries describe this group and the t_sale_amt group as totals. Nothing here
			// sums the new-customer, returning-customer or repeat-purchase groups into them, so a
			// caller that fills the parts must fill the totals too.
			set{ _t_sale_qty=value;}
			get{return _t_sale_qty;}
		}
        /// <summary>
        /// 指标任务-总销售件数
        /// </summary>
        [DataMember]
        public decimal a_sale_qty
		{
			set{ _a_sale_qty=value;}
			get{return _a_sale_qty;}
		}
        /// <summary>
        /// 指标任务-总退货件数
        /// </summary>
        [DataMember]
        public decimal a_sale_qty_r
		{
			set{ _a_sale_qty_r=value;}
			get{return _a_sale_qty_r;}
		}
        /// <summary>
        /// 指标任务-总需补货件数
        /// </summary>
        [DataMember]
        public decimal a_sale_qty_r1
		{
			set{ _a_sale_qty_r1=value;}
			get{return _a_sale_qty_r1;}
		}
        /// <summary>
        /// 指标任务-总金额
        /// </summary>
        [DataMember]
        public decimal fst_tact_amt
		{
			set{ _fst_tact_amt=value;}
			get{return _fst_tact_amt;}
		}
        /// <summary>
        /// 指标任务-总消化金额
        /// </summary>
        [DataMember]
        public decimal fst_tact_amt_x
		{
			set{ _fst_tact_amt_x=value;}
			get{return _fst_tact_amt_x;}
		}
        /// <summary>
        /// 指标任务-总成单笔数
        /// </summary>
        [DataMember]
        public decimal t_sale_amt
		{
			set{ _t_sale_amt=value;}
			get{return _t_sale_amt;}
		}
        /// <summary>
        /// 指标任务-总销售金额
        /// </summary>
        [DataMember]
        public decimal a_sale_amt
		{
			set{ _a_sale_amt=value;}
			get{return _a_sale_amt;}
		}
        /// <summary>
        /// 指标任务-总退货金额
        /// </summary>
        [DataMember]
        public decimal a_sale_amt_r
		{
			set{ _a_sale_amt_r=value;}
			get{return _a_sale_amt_r;}
		}
        /// <summary>
        /// 指标任务-总需补货金额
        /// </summary>
        [DataMember]
        public decimal a_sale_amt_r1
		{
			set{ _a_sale_amt_r1=value;}
			get{return _a_sale_amt_r1;}
		}
        /// <summary>
        /// 指标任务-总成单金额
        /// </summary>
        [DataMember]
        public decimal fsm_tact_amt
		{
			set{ _fsm_tact_amt=value;}
			get{return _fsm_tact_amt;}
		}
        /// <summary>
        /// 指标任务-总消化成单金额
        /// </summary>
        [DataMember]
        public decimal fsm_tact_amt_x
		{
			set{ _fsm_tact_amt_x=value;}
			get{return _fsm_tact_amt_x;}
		}
        /// <summary>
        /// 指标任务-二次购
        /// </summary>
        [DataMember]
        public decimal f_woman_num
		{
			set{ _f_woman_num=value;}
			get{return _f_woman_num;}
		}
        /// <summary>
        /// 指标任务-二次购销售数量
        /// </summary>
        [DataMember]
        public decimal n_woman_qty
		{
			set{ _n_woman_qty=value;}
			get{return _n_woman_qty;}
		}
        /// <summary>
        /// 指标任务-二次购退货数量
        /// </summary>
        [DataMember]
        public decimal n_woman_qty_r
		{
			set{ _n_woman_qty_r=value;}
			get{return _n_woman_qty_r;}
		}
        /// <summary>
        /// 指标任务-二次购补货数量
        /// </summary>
        [DataMember]
        public decimal n_woman_qty_r1
		{
			set{ _n_woman_qty_r1=value;}
			get{return _n_woman_qty_r1;}
		}
        /// <summary>
        /// 指标任务-二次购销售金额
        /// </summary>
        [DataMember]
        public decimal wm_tact_amt
		{
			set{ _wm_tact_amt=value;}
			get{return _wm_tact_amt;}
		}
        /// <summary>
        /// 指标任务-二次购消化金额
        /// </summary>
        [DataMember]
        public decimal wm_tact_amt_x
		{
			set{ _wm_tact_amt_x=value;}
			get{return _wm_tact_amt_x;}
		}
        /// <summary>
        /// 指标任务-退货单数
        /// </summary>
        [DataMember]
        public decimal f_ret_num
		{
			// This group uses the same six-slot layout as the sales groups, with m_ret_qty in the
			// base quantity slot. The _r and _r1 members keep their positions even though their
			// summaries differ from the other groups.
			set{ _f_ret_num=value;}
			get{return _f_ret_num;}
		}
        /// <summary>
        /// 指标任务-退货数量
        /// </summary>
        [DataMember]
        public decimal m_ret_qty
		{
			set{ _m_ret_qty=value;}
			get{return _m_ret_qty;}
		}
        /// <summary>
        /// 指标任务-退货
        /// </summary>
        [DataMember]
        public decimal m_ret_qty_r
		{
			set{ _m_ret_qty_r=value;}
			get{return _m_ret_qty_r;}
		}
        /// <summary>
        /// 指标任务-任务件数
        /// </summary>
        [DataMember]
        public decimal m_ret_qty_r1
		{
			set{ _m_ret_qty_r1=value;}
			get{return _m_ret_qty_r1;}
		}
        /// <summary>
        /// 指标任务-退货金额
        /// </summary>
        [DataMember]
        public decimal rt_tact_amt
		{
			set{ _rt_tact_amt=value;}
			get{return _rt_tact_amt;}
		}
        /// <summary>
        /// 指标任务-消化退货金额
        /// </summary>
        [DataMember]
        public decimal rt_tact_amt_x
		{
			set{ _rt_tact_amt_x=value;}
			get{return _rt_tact_amt_x;}
		}
        /// <summary>
        /// 指标任务-老客件单价
        /// </summary>
        [DataMember]
        public decimal f_avg_price
		{
			set{ _f_avg_price=value;}
			get{return _f_avg_price;}
		}
        /// <summary>
        /// 指标任务-总件单价
        /// </summary>
        [DataMember]
        public decimal m_avg_price
		{
			set{ _m_avg_price=value;}
			get{return _m_avg_price;}
		}
        /// <summary>
        /// 指标任务-退货单价
        /// </summary>
        [DataMember]
        public decimal m_avg_price_r
		{
			set{ _m_avg_price_r=value;}
			get{return _m_avg_price_r;}
		}
        /// <summary>
        /// 指标任务-配货单价
        /// </summary>
        [DataMember]
        public decimal m_avg_price_r1
		{
			set{ _m_avg_price_r1=value;}
			get{return _m_avg_price_r1;}
		}
        /// <summary>
        /// 指标任务-单价
        /// </summary>
        [DataMember]
        public decimal avg_tact_amt
		{
			// Shares its summary with avg_tact_amt_x. The two are independent values under
			// different data member names, and nothing here derives one from the other.
			set{ _avg_tact_amt=value;}
			get{return _avg_tact_amt;}
		}
        /// <summary>
        /// 指标任务-单价
        /// </summary>
        [DataMember]
        public decimal avg_tact_amt_x
		{
			set{ _avg_tact_amt_x=value;}
			get{return _avg_tact_amt_x;}
		}
	}
}
