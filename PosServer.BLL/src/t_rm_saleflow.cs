using System;

namespace PosServer.BLL
{
    /// <summary>
    /// A sale line shared by the single-item and whole-receipt pricing calls. The pricing calls
    /// change its fields in place.
    /// </summary>
    public class t_rm_saleflow
    {
        public string item_subname
        {
            get;
            set;
        }
        public string item_name
        {
            get;
            set;
        }
        public string unit_no { get; set; }
        public bool is_sale_gift { get; set; }
        public string vip_acc_flag { get; set; }
        public decimal sup_ly_rate { get; set; }
        public decimal item_sale_price { get; set; }
        public decimal item_price { get; set; }
        //计算会员积分参数
        public int vip_acc_num
        {
            get;
            set;
        }
        /// <summary>
        /// 是否上缴
        /// </summary>
        public bool item_sup_flag
        {
            get;
            set;
        }
        /// <summary>
        /// 是否促销
        /// </summary>
        public string promote_flag
        {
            get;
            set;
        }
        /// <summary>
        /// 清货标识
        /// </summary>
        public string en_dis { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string item_brand { get; set; }

        /// <summary>
        /// When this is positive, whole-receipt pricing recomputes the quantity for 13-digit
        /// barcodes and caps the sale price at this value. It also forces the row to be refreshed
        /// from the engine's reply.
        /// </summary>
        public decimal vip_price2 { get; set; }
        /// <summary>
        /// 会员价
        /// </summary>
        public decimal vip_price { get; set; }
        /// <summary>
        /// 最后会员价
        /// </summary>
        public decimal final_vip_price { get; set; }
        /// <summary>
        /// 商品的大类
        /// </summary>
        public string item_clsno { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal pref_amt { get; set; }
        /// <summary>
        /// 促销标识
        /// </summary>
        public string spec_flag { get; set; }
        /// <summary>
        /// 促销标识备份
        /// </summary>
        public string spec_flag_bak { get; set; }
        /// <summary>
        /// 营业日期
        /// </summary>
        public DateTime oper_date { get; set; }
        /// <summary>
        /// 营业员
        /// </summary>
        public string sale_man { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string oper_id { get; set; }
        /// <summary>
        /// 售货方式: 0 营业员 1 顾客 2 自助
        /// </summary>
        public string sell_way { get; set; }
        /// <summary>
        /// 成交金额：以元为单位,'进-出'
        /// </summary>
        public decimal sale_money { get; set; }
        //销售数量
        public decimal sale_qnty { get; set; }
        //销售价
        public decimal sale_price { get; set; }
        /// <summary>
        /// The price before promotion. With bar price on, it is replaced by the scanned sale price.
        /// </summary>
        public decimal source_price { get; set; }
        //货号
        public string item_no { get; set; }
        //店号
        public string branch_no { get; set; }
        //小票号
        public string flow_no { get; set; }
        //流水号
        public decimal flow_id { get; set; }
        //商户号
        public string com_no { get; set; }
        //卡号
        public string card_id { get; set; }
        //卡类型--1会员卡，2营业员卡
        public string card_type { get; set; }
        //营业员卡号
        public string card_sale_way { get; set; }

        /// <summary>
        /// On the receipt path this is recomputed as source_price times sale_qnty before sending.
        /// </summary>
        public decimal source_money { get; set; }
        //简称
        public string last_item_name { get; set; }
        //机号
        public string posid { get; set; }
        //促销方案
        public string plan_no { get; set; }
        //促销方案备份
        public string plan_no_bak { get; set; }
        //柜组
        public string counter_no { get; set; }
        //商品主码
        public string item_no_Fresh { get; set; }
        //条码
        public string item_barcode { get; set; }

    }
}
