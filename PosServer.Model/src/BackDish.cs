using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    /// <summary>
    /// 门店 参数对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetBranchesRequest
    {
        /// <summary>
        /// Under [DataContract], DataContractSerializer reads and writes only members marked
        /// [DataMember], and Json.NET follows the same opt-in rule. With no Name set, the property
        /// name is the wire name, so renaming the property changes the contract.
        /// </summary>
        [DataMember]
        public string OperatorCode { get; set; }
        /// <summary>
        /// The wire name is the lowercase "type". DataContractSerializer matches member names
        /// case-sensitively, so clients must send it exactly as written.
        /// </summary>
        [DataMember]
        public string type { get; set; }
    }
    /// <summary>
    /// 门店 返回对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetBranchesResponse
    {
        /// <summary>
        /// This property has no initializer, so it stays null unless the producer assigns it.
        /// Readers must handle null as well as an empty list.
        /// </summary>
        [DataMember]
        public List<AreaToBranchItem> lstData { get; set; }
    }
    /// <summary>
    /// 退菜报表 参数对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetBackDishReportDataRequest
    {
        [DataMember]
        public string branchNo { get; set; }
        [DataMember]
        public int pageIndex { get; set; }
        [DataMember]
        public int pageSize { get; set; }
    }
    /// <summary>
    /// 退菜报表 返回对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetBackDishReportDataResponse
    {
        [DataMember]
        public int Total { get; set; }
        [DataMember]
        public List<BackDishModel> lstData { get; set; }
    }




    /// <summary>
    /// 全部/折扣 参数对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetDiscountQueryDataRequest
    {
        [DataMember]
        public string branchNo { get; set; }
        [DataMember]
        public int pageIndex { get; set; }
        [DataMember]
        public int pageSize { get; set; }
    }
    /// <summary>
    /// 全部/折扣 返回对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetDiscountQueryDataResponse
    {
        [DataMember]
        public int Total { get; set; }
        [DataMember]
        public List<DiscountDataModel> lstData { get; set; }
    }

    /// <summary>
    /// 全部/折扣 模型
    /// </summary>
    public class DiscountDataModel
    {
        /// <summary>
        /// 总数
        /// </summary>
        public int Total { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        public string SheetNo { get; set; }
        /// <summary>
        /// 消费
        /// </summary>
        public decimal Spending { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal Discount { get; set; }
    }


    /// <summary>
    /// 台位 参数对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetDeskStatusQueryDataRequest
    {
        [DataMember]
        public string branchNo { get; set; }
    }
    /// <summary>
    /// 台位 返回对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetDeskStatusQueryDataResponse
    {
        [DataMember]
        public List<DeskStatusModel> lstData { get; set; }
    }

    /// <summary>
    /// 台位 模型
    /// </summary>
    public class DeskStatusModel
    {
        /// <summary>
        /// 台位号
        /// </summary>
        public string DeskNo { get; set; }
        /// <summary>
        /// 台位名称
        /// </summary>
        public string DeskName { get; set; }
        /// <summary>
        /// 消费
        /// </summary>
        public decimal Spending { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }
    }
}
