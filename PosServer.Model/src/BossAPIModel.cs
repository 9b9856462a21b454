/*
 * Defines the request and response contracts for three queries (sales KPI, sleeping members and
 * active members), plus the KPI figures and statistics they carry. Each request names an operator
 * and a branch and holds an int dataType. The KPI response wraps one PortalKpiModel, and the other
 * two responses wrap a list of member rows. Classes marked DataContract serialize only their
 * DataMember properties, each under its property name as written. Because dataType is a plain int,
 * an omitted value arrives as 0, which is a listed code for the sleeping and active queries but
 * not for the KPI query, whose codes start at 1.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace PosServer.Model
{
    #region App-我的 销售业绩查询接口 20150910

    /// <summary>
    /// 大掌柜-销售业绩-用于数据结构
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetKpiDataRequest
    {
        /// <summary>
        /// OperatorCode and opercode are separate members. With no Name set on DataMember, each one
        /// travels under its exact property name, and each is filled independently of the other.
        /// </summary>
        [DataMember]
        public string OperatorCode { get; set; }

        /* 要查询的门店编号 */
        [DataMember]
        public string branchNo { get; set; }
       
       /* 数据类型 (非必填 1-日 2-周 3-月) */
        [DataMember]
        public int dataType { get; set; }

       /* 操作员*/
        [DataMember]
        public string opercode { get; set; }
    }

    /// <summary>
    /// 大掌柜-销售业绩 
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetKpiDataResponse
    {
        /* 返回数据 */
        [DataMember]
        public PortalKpiModel Data { get; set; }
    }

    
    
    #endregion end

    /// <summary>
    /// Holds KPI amounts as strings: a current left and right pair, the previous-period pair and a
    /// comparison pair, with the key suffix "1" marking the right side. JsonProperty keys such as
    /// kamt and kpamt1 are read only by Newtonsoft.Json. The class has no DataContract, so
    /// DataContractSerializer handles it inside BossGetKpiDataResponse by its default rules, using
    /// every public read/write property under its C# name.
    /// </summary>
    public class PortalKpiModel
    {      
        /// <summary>
        /// KPI左侧
        /// </summary>
        [JsonProperty("kamt")]
        public string K_LeftAmt { get; set; }
        /// <summary>
        /// KPI右侧
        /// </summary>
        [JsonProperty("kamt1")]
        public string K_RightAmt { get; set; }
       
        /* 会员人数 */      
        [JsonProperty("kpersons")]
       public string K_Persons { get; set; }
        /* 笔数 */       
        [JsonProperty("ksheets")]
        public string K_Sheets { get; set; }
        /// <summary>
        /// 上期左侧
        /// </summary>
        [JsonProperty("kpamt")]
        public string K_PLeftAmt { get; set; }
        /// <summary>
        /// 上期右侧
        /// </summary>
        [JsonProperty("kpamt1")]
        public string K_PRightAmt { get; set; }
        /// <summary>
        /// KR比较左侧
        /// </summary>
        [JsonProperty("kcamt")]
        public string K_CLeftAmt { get; set; }
        /// <summary>
        /// KR比较右侧
        /// </summary>
        [JsonProperty("kcamt1")]
        public string K_CRightAmt { get; set; }
    }

    /// <summary>
    /// A plain class with no serialization attributes. Every figure, including the averages, is
    /// held as a string, so callers must format and parse the values themselves.
    /// </summary>
    public class KpiStatistics
    {
        public string Amount { get; set; }
        /// <summary>
        /// No JsonProperty is set, so serializers emit this name in lowercase as written, unlike
        /// the other members.
        /// </summary>
        public string persons { get; set; }
        public string SheetCount { get; set; }
        /// <summary>
        /// Nothing here computes the averages or ties them to Amount, persons or SheetCount;
        /// whoever fills them sets them directly.
        /// </summary>
        public string AvgAmount { get; set; }
        public string AvgPrice { get; set; }
    }

    #region App-促销分析-沉睡名单 20150929

    /// <summary>
    /// 大掌柜-促销分析-沉睡名单 数据查询（促销分析）
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetSleepingMemberDataRequest
    {
        /* 操作员编号 */
         [DataMember]
        public string OperatorCode { get; set; }
        /* 要查询的门店编号 */
         [DataMember]
        public string branchNo { get; set; }
        /* 数据类型 (非必填 0-已操作 1-从未操作) */
        [DataMember]
        public int dataType { get; set; }
        /* 开始日期 (dataType=0时必填) */
         [DataMember]
        public string beginDate { get; set; }
        /* 截止日期 (dataType=0时必填) */
         [DataMember]
        public string endDate { get; set; }   
    }

    /// <summary>
    /// 大掌柜-促销分析-沉睡名单 返回客户数据（促销分析）
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetSleepingMemberDataResponse
    {
        /* 数据集合 */
        [DataMember]
        public List<SleepingMemberModel> lstData { get; set; }
    }

    /// <summary>
    /// 沉睡名单
    /// </summary>
    [Serializable]
    [DataContract]
    public class SleepingMemberModel
    {
        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string member { get; set; }

        /// <summary>
        /// 上次消费时间 (dataType!=1时返回)
        /// </summary>
        [DataMember]
        public DateTime LastTimeSpent { get; set; }

        /// <summary>
        /// 沉睡天数 (dataType!=1时返回)
        /// </summary>
        [DataMember]
        public int IntervalDays { get; set; }
    }
    #endregion END

    #region App-促销分析-活跃名单接口 20150929

    /// <summary>
    /// 大掌柜-促销分析-活跃名单-查询 （促销分析）
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetActiveMemberDataRequest
    {
        /* 操作员编号 */
        [DataMember]
        public string OperatorCode { get; set; }
        /* 要查询的门店编号 */
        [DataMember]
        public string branchNo { get; set; }
        /* 非必填 0-有消费 1-无消费 */
        [DataMember]
        public int dataType { get; set; }
        /* 统计开始日期 */
        [DataMember]
        public string beginDate { get; set; }
        /* 统计截止日期 */
        [DataMember]
        public string endDate { get; set; }
    }

    /// <summary>
    /// 大掌柜-促销分析-活跃名单-返回
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetActiveMemberDataResponse
    {
        /// <summary>
        /// Has no initializer, so a new response holds null rather than an empty list until the
        /// list is assigned.
        /// </summary>
        [DataMember]
        public List<ActiveMemberModel> lstData { get; set; }

    }

    /// <summary>
    /// 活跃名单帮助类
    /// </summary>
    [Serializable]
    [DataContract]
    public class ActiveMemberModel
    {
        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string member { get; set; }
        /// <summary>
        /// 消费次数
        /// </summary>
        [DataMember]
        public int ConsumptionNum { get; set; }

        /// <summary>
        /// 消费金额
        /// </summary>
        [DataMember]
        public decimal Amount { get; set; }
    }
    #endregion
}
