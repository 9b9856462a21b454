namespace PosServer.Model
{
    /// <summary>
    /// 经营明细数据
    /// </summary>
    public class BusinessDetails
    {
        /// <summary>
        /// 总台位
        /// </summary>
        public  string Platforms { get; set; }
        /// <summary>
        /// 台位数
        /// </summary>
        public string Tabs { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        public  string DisCount { get; set; }
        /// <summary>
        /// 退菜
        /// </summary>
        public string ReturnCount { get; set; }
        /// <summary>
        /// 折单数
        /// </summary>
        public  string DisSheetCount { get; set; }
        /// <summary>
        /// 赠送
        /// </summary>
        public  string GiftCount { get; set; }
        /// <summary>
        /// 挂账单数
        /// </summary>
        public  string DisLeftCount { get; set; }
    }
}
