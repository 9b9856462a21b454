namespace PosServer.Model
{
    /// <summary>
    /// No serialization attributes, so serializers write every public property under its own name.
    /// Counts are int and rates and amounts are decimal, unlike the string figures in the other
    /// summary models.
    /// </summary>
    public class BusinessStatistics
    {
        /// <summary>
        /// 总台位
        /// </summary>
        public int Platforms { get; set; }
        /// <summary>
        /// 外卖
        /// </summary>
        public int TakeOuts { get; set; }
        /// <summary>
        /// 堂食
        /// </summary>
        public int TangShis { get; set; }
        /// <summary>
        /// 台位利用率
        /// </summary>
        public  decimal PlatformRate { get; set; }
        /// <summary>
        /// 上座率
        /// </summary>
        public  decimal TheravadaRate { get; set; }
        /// <summary>
        /// 上座人数
        /// </summary>
        public  int AllPersons { get; set; }
        /// <summary>
        /// 人均消费
        /// </summary>
        public  decimal AvgPrice { get; set; }
        /// <summary>
        /// 营业收入
        /// </summary>
        public  decimal AvgAmount { get; set; }
    }
    /// <summary>
    /// 临时统计类
    /// </summary>
    public class TempStatistics
    {
        /// <summary>
        /// 金额代码
        /// </summary>
        public  string Code { get; set; }
        /// <summary>
        /// 金额名称
        /// </summary>
        public  string Name { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public  decimal Amount { get; set; }
        /// <summary>
        /// 称数类型
        /// </summary>
        public  string ch_incomeflag { get; set; }
    }
}
