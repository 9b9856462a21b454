namespace PosServer.Model
{
    /// <summary>
    /// Takings for one payment method, given by both a type and a name.
    /// </summary>
    public class AnalyzeJournalAccountModel
    {
        /// <summary>
        /// 收款方式类型
        /// </summary>
        public string PayModeType { get; set; }
        /// <summary>
        /// 收款方式名称
        /// </summary>
        public string PayModeName { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        public double Amt { get; set; }
    }
}
