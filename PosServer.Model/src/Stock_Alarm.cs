/*
 * Describes one stock-alarm row as a flat set of string fields. They cover item detail (code,
 * name, class, sales, stock, limits, dates) and per-category tallies such as zero, negative,
 * too-high and too-low stock, all in one type.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
	/// 参数传入类
	/// </summary>
    [DataContract]
    [Serializable]
    public class Stock_Alarm
    {
        /// <summary>
        /// Rates and quantities are strings with no numeric range or unit enforced here, so a
        /// consumer parses them first.
        /// </summary>
        [DataMember]
        public String overstock_qty { get; set; }  //超库存数量 
        [DataMember]
        public String stocksale_rate { get; set; } //库存销售比率 
        [DataMember]
        public String item_no { get; set; }  //商品编号
        [DataMember]
        public String item_name { get; set; }    //商品名称 
        /// <summary>
        /// branch_clsno and branch_clsname have the same store number and name labels as branch_no
        /// and branch_name below, but the two pairs are separate members.
        /// </summary>
        [DataMember]
        public String branch_clsno { get; set; }    //门店编号
        [DataMember]
        public String branch_clsname { get; set; }   //门店名称  
        [DataMember]
        public String sale_qty { get; set; }   //销售量
        [DataMember]
        public String stock_qty { get; set; } //库存数量  
        [DataMember]
        public String stock_amt { get; set; }  //库存金额
        /// <summary>
        /// alter_count through negative_count are five separate tallies kept as text.
        /// </summary>
        [DataMember]
        public String alter_count { get; set; }     //变价 
        [DataMember]
        public String zero_count { get; set; } //零库存
        [DataMember]
        public String max_count { get; set; } //库存过高
        [DataMember]
        public String min_count { get; set; } //库存过低
        [DataMember]
        public String negative_count { get; set; }  //负库存
        [DataMember]
        public String branch_no { get; set; }    //门店编号
        [DataMember]
        public String branch_name { get; set; }   //门店名称  
        [DataMember]
        public String min_qty { get; set; } //库存下限  
        [DataMember]
        public String max_qty { get; set; }  //库存上限
        /// <summary>
        /// The 30-day span named in the comment is not fixed by this class. The field holds
        /// whatever value is supplied.
        /// </summary>
        [DataMember]
        public String sale_qty_nday { get; set; }     //30天销量 
        /// <summary>
        /// Both dates are plain strings with no format enforced.
        /// </summary>
        [DataMember]
        public String build_date { get; set; } //商品建档日期
        [DataMember]
        public String pi_oper_date { get; set; } //最近进货日期




    }


}
