namespace PosServer.Model
{
    //分店简略信息
    public class BranchShortItemTemp
    {
        /// <summary>
        /// 分店编号
        /// </summary>
        public string BranchCode { get; set; }
        /// <summary>
        /// 分店名称
        /// </summary>
        public string BranchName { get; set; }
        /// <summary>
        /// 区域编号
        /// </summary>
        public string AreaNo { get; set; }
        /// <summary>
        /// 区域名称
        /// </summary>
        public string AreaName { get; set; }
    }
}
