namespace PosServer.Model
{
    /// <summary>
    /// Purchase amount by supplier; unlike AnalyzePurQueryDetail it carries no date, product or
    /// quantity.
    /// </summary>
    public class AnalyzePurDetail
    {
        /// <summary>
        /// 供应商编码
        /// </summary>
        public string ProviderNo { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string ProviderName { get; set; }
        /// <summary>
        /// 采购金额
        /// </summary>
        public double PurAmt { get; set; }
    }
}
