namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// 后台提供的商品查询返回值对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class bosshelp_ItemInfo
    {
        /// <summary>
        /// 条码
        /// </summary>
        [DataMember]
        public string item_no { get; set; }

        /// <summary>
        /// 子条码
        /// exprie,sale_date,cost,prom_code
        /// </summary>
        [DataMember]
        public string item_subno { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        [DataMember]
        public string item_name { get; set; }

        /// <summary>
        /// 商品副名
        /// </summary>
        [DataMember]
        public string item_subname { get; set; }

        /// <summary>
        /// 商品分类
        /// </summary>
        [DataMember]
        public string item_clsno { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        [DataMember]
        public string item_brand { get; set; }

        /// <summary>
        /// 品牌名
        /// </summary>
        [DataMember]
        public string item_brandname { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        public string unit_no { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [DataMember]
        public string item_size { get; set; }

        /// <summary>
        /// 产地
        /// </summary>
        [DataMember]
        public string product_area { get; set; }

        /// <summary>
        /// 标价
        /// </summary>
        [DataMember]
        public decimal? price { get; set; }

        /// <summary>
        /// 进价
        /// </summary>
        [DataMember]
        public decimal? base_price { get; set; }

        /// <summary>
        /// 售价
        /// </summary>
        [DataMember]
        public decimal? sale_price { get; set; }

        /// <summary>
        /// 优惠价--当前批发价
        /// </summary>
        [DataMember]
        public decimal? scheme_price { get; set; }

        /// <summary>
        /// 组合类型
        /// </summary>
        [DataMember]
        public string combine_sta { get; set; }

        /// <summary>
        /// 订货周期
        /// </summary>
        [DataMember]
        public int po_cycle { get; set; }

        /// <summary>
        /// 商品状态,1正常  9停用
        /// </summary>
        [DataMember]
        public string status { get; set; }


        /// <summary>
        /// 启用停用,1启用，0停用
        /// </summary>
        [DataMember]
        public string en_dis { get; set; }

        /// <summary>
        /// 变价0不变价，1 允许买价变价;2允许售价变价;3买售价均可变价
        /// </summary>
        [DataMember]
        public string change_price { get; set; }

        /// <summary>
        /// 进项税率
        /// </summary>
        [DataMember]
        public decimal? purchase_tax { get; set; }

        /// <summary>
        /// 销项税率
        /// </summary>
        [DataMember]
        public decimal? sale_tax { get; set; }

        /// <summary>
        /// 主供应商
        /// </summary>
        [DataMember]
        public string main_supcust { get; set; }

        /// <summary>
        /// 配送方式，门店库存J2，配送 Z1
        /// </summary>
        [DataMember]
        public string item_stock { get; set; }

        /// <summary>
        /// 供应商联营扣率
        /// </summary>
        [DataMember]
        public decimal? sup_ly_rate { get; set; }

        /// <summary>
        /// 返厂金额,用返利比记算金额，d
        /// </summary>
        [DataMember]
        public decimal? return_rate { get; set; }

        /// <summary>
        /// 供应商代码
        /// </summary>
        [DataMember]
        public string item_supcust { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        [DataMember]
        public decimal? vip_price { get; set; }

        /// <summary>
        /// 售价下限
        /// </summary>
        [DataMember]
        public decimal? sale_min_price { get; set; }

        /// <summary>
        /// 会员累计销售标志 1 需要 ,0否
        /// </summary>
        [DataMember]
        public string vip_acc_flag { get; set; }

        /// <summary>
        /// 会员累计兑换数量
        /// </summary>
        [DataMember]
        public decimal? vip_acc_num { get; set; }

        /// <summary>
        /// 操作员代码
        /// </summary>
        [DataMember]
        public string oper_id { get; set; }

        /// <summary>
        /// 操作员姓名
        /// </summary>
        [DataMember]
        public string oper_name { get; set; }

        /// <summary>
        /// 是否为赠品,1赠品
        /// </summary>
        [DataMember]
        public string en_gift { get; set; }

        /// <summary>
        /// 适用门店
        /// </summary>
        [DataMember]
        public string app_branch_no { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string item_rem { get; set; }

        /// <summary>
        /// 称重标志 0无称重 1总量 2净量
        /// </summary>
        [DataMember]
        public string measure_flag { get; set; }

        /// <summary>
        /// 是否生鲜标志, 1  生鲜商品,
        /// </summary>
        [DataMember]
        public string fresh_sque { get; set; }

        /// <summary>
        /// 促销方式,0单品正常促销, 1单品买一赠一促销, 2买赠一赠一促销,3单品买二赠一促销,4买赠二赠一促销,5买X赠Y促销,6单品买X赠Y促销
        /// </summary>
        [DataMember]
        public string dpfm_type { get; set; }

        /// <summary>
        /// 防伪比
        /// </summary>
        [DataMember]
        public decimal? num2 { get; set; }

        //新增加的
        /// <summary>
        /// 操作时间,导入时为空
        /// </summary>
        [DataMember]
        public string oper_date { get; set; }
        /// <summary>
        /// 门店编号,导入时为空
        /// </summary>
        [DataMember]
        public string branch_no { get; set; }

        /// <summary>
        ///  进项税率.
        /// </summary>
        [DataMember]
        public decimal? purchase_spec { get; set; }

    }

    /// <summary>
    /// 商品对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class ItemInfo弃用   //有问题，可能已弃用
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        [DataMember]
        public string item_no { get; set; }
        /// <summary>
        /// 子条码
        /// </summary>
        [DataMember]
        public string item_subno { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        [DataMember]
        public string item_name { get; set; }

        /// <summary>
        /// 商品副名
        /// </summary>
        [DataMember]
        public string item_subname { get; set; }
        /// <summary>
        /// 商品分类
        /// </summary>
        [DataMember]
        public string item_clsno { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        [DataMember]
        public string item_brand { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        public string unit_no { get; set; }
        /// <summary>
        /// 规格.
        /// </summary>
        [DataMember]
        public string item_size { get; set; }
        /// <summary>
        /// 产地
        /// </summary>
        [DataMember]
        public string product_area { get; set; }

        /// <summary>
        ///售价
        /// </summary>
        [DataMember]
        public decimal? price { get; set; }
        /// <summary>
        ///成本价
        /// </summary>
        [DataMember]
        public decimal? base_price { get; set; }
        //base_price1进价 
        /// <summary>
        /// 销售价
        /// </summary>
        [DataMember]
        public decimal? sale_price { get; set; }


        //shipment_spec 批发价

        /// <summary>
        /// 组合类型 0非组合 1标准组合   2变量组合  3解除组合
        /// </summary>
        [DataMember]
        public string combine_sta { get; set; }

        /// <summary>
        /// 商品状态 正常1 停用9
        /// </summary>
        [DataMember]
        public string status { get; set; }

        /// <summary>
        /// 是否加工显示
        /// </summary>
        [DataMember]
        public string other1 { get; set; }

        /// <summary>
        /// 防伪比
        /// </summary>
        [DataMember]
        public decimal? num2 { get; set; }

        /// <summary>
        /// 面值
        /// </summary>
        [DataMember]
        public decimal? num3 { get; set; }
        /// <summary>
        /// 配送方式
        /// </summary>
        [DataMember]
        public string direct { get; set; }
        /// <summary>
        /// 限价
        /// </summary>
        [DataMember]
        public decimal? purchase_spec { get; set; }

        /// <summary>
        /// 商品规格 .
        /// </summary>
        [DataMember]
        public decimal? shipment_spec { get; set; }

        /// <summary>
        /// 主供应商
        /// </summary>
        [DataMember]
        public string main_supcust { get; set; }

        /// <summary>
        /// 配送方式
        /// </summary>
        [DataMember]
        public string item_stock { get; set; }
        /// <summary>
        /// 积分类型
        /// </summary>
        [DataMember]
        public string item_counter { get; set; }

        /// <summary>
        /// 供应商扣点
        /// </summary>
        [DataMember]
        public decimal? sup_ly_rate { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        [DataMember]
        public decimal? vip_price { get; set; }
        //base_price2 会员价
        /// <summary>
        /// 最低售价
        /// </summary>
        [DataMember]
        public decimal? sale_min_price { get; set; }
        //base_price3 批发价
        //base_price4 原价


        [DataMember]
        public decimal? base_price1 { get; set; }

        /// <summary>
        /// Nullable, so an absent price stays null and is not read as zero. Callers must tell the
        /// two apart.
        /// </summary>
        [DataMember]
        public decimal? base_price2 { get; set; }

        /// <summary>
        /// Nullable like the other prices, so null means not supplied.
        /// </summary>
        [DataMember]
        public decimal? base_price3 { get; set; }

        /// <summary>
        /// Nullable, so null means not supplied rather than zero.
        /// </summary>
        [DataMember]
        public decimal? base_price4 { get; set; }

        /// <summary>
        /// 调拨价
        /// </summary>
        [DataMember]
        public decimal? trans_price { get; set; }

        /// <summary>
        /// 尺码代码
        /// </summary>
        [DataMember]
        public string size_code { get; set; }

        /// <summary>
        /// 颜色代码
        /// </summary>
        [DataMember]
        public string color_code { get; set; }

        /// <summary>
        /// 层组
        /// </summary>
        [DataMember]
        public string cz_code { get; set; }

        /// <summary>
        /// 尺码顺序代码
        /// </summary>
        [DataMember]
        public string code_order { get; set; }

        /// <summary>
        /// 制表人
        /// </summary>
        [DataMember]
        public string build_man { get; set; }
        /// <summary>
        /// 制表日期
        /// </summary>
        [DataMember]
        public string build_date { get; set; }
        /// <summary>
        /// 会员累积销售标效
        /// </summary>
        [DataMember]
        public string vip_acc_flag { get; set; }
        /// <summary>
        /// 启用标志
        /// </summary>
        [DataMember]
        public string en_dis { get; set; }
        /// <summary>
        /// 变价
        /// </summary>
        [DataMember]
        public string change_price { get; set; }
        /// <summary>
        /// 操作员代码
        /// </summary>
        [DataMember]
        public string OperId { get; set; }

        /// <summary>
        /// 当前批发价
        /// </summary>
        [DataMember]
        public string present_price { get; set; }

    }
}
