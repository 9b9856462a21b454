namespace PosServer.Model
{
    /// <summary>
    /// 营业额数据
    /// </summary>
    public class OperatingIncome
    {
        /// <summary>
        /// 营业额
        /// </summary>
        public  decimal?OperateIncome { get; set; }
        /// <summary>
        /// 人数
        /// </summary>
        public  string Persons { get; set; }
        /// <summary>
        /// 单数
        /// </summary>
        public  string Sheets { get; set; }
        /// <summary>
        /// 运营收入
        /// </summary>
        public  string AvgAmout { get; set; }
        /// <summary>
        /// 单均消费
        /// </summary>
        public  string AvgSheetPrice { get; set; }
    }
}
