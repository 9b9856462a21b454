using System.Collections.Generic;

namespace PosServer.Model
{
    /// <summary>
    /// 门店
    /// </summary>
    public class Branch
    {
        /// <summary>
        /// 门店编号
        /// </summary>
        public string BranchNo { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string BranchName { get; set; }
    }
    /// <summary>
    /// 区域
    /// </summary>
    public class AreaToBranchItem
    {
        /// <summary>
        /// Newtonsoft.Json keeps property names unchanged by default, so label, value and children
        /// are the literal JSON keys; renaming them changes the output.
        /// </summary>
        public string label { get; set; }
        public string value { get; set; }
        public List<BranchItem> children { get; set; }
    }
    /// <summary>
    /// 门店
    /// </summary>
    public class BranchItem
    {
        public string label { get; set; }
        public string value { get; set; }
    }
}
