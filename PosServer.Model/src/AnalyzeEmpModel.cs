namespace PosServer.Model
{
    /// <summary>
    /// Sales amount for one salesperson; SaleAmt is a double, so summed values can show binary
    /// rounding.
    /// </summary>
    public class AnalyzeEmpModel
    {
        /// <summary>
        /// 销售员号 
        /// </summary>
        public string EmpNo { get; set; }
        /// <summary>
        /// 销售员名称 
        /// </summary>
        public string EmpName { get; set; }
        /// <summary>
        /// 销售金额 
        /// </summary>
        public double SaleAmt { get; set; }
    }
}
