using System;
namespace PosServer.Model
{
    /// <summary>
    /// A purchase row by supplier and product. PurTime keeps whatever time it is given; nothing
    /// here trims it to a day.
    /// </summary>
    public class AnalyzePurQueryDetail
    {
        /// <summary>
        /// 进货日期
        /// </summary>
        public DateTime PurTime { get; set; }

        /// <summary>
        /// 供应商编码
        /// </summary>
        public string ProviderNo { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string ProviderName { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 采购数量
        /// </summary>
        public double PurQty { get; set; }
        /// <summary>
        /// 采购金额
        /// </summary>
        public double PurAmt { get; set; }
    }
}
