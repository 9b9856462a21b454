using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// 实时监控对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetMonitorDataRequest
    {
        [DataMember]
        public string OperatorCode { get; set; }

        [DataMember]
        public string branchNo { get; set; }
    }

    /// <summary>
    /// 实时监控对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetMonitorDataResponse
    {
        /// <summary>
        /// If this response goes through DataContractSerializer rather than Json.NET, the
        /// JsonProperty keys are ignored. The nested model then appears under its C# property
        /// names.
        /// </summary>
        [DataMember]
        public PortalMonitorModel Data { get; set; }
    }

    /// <summary>
    /// Without [DataContract], Json.NET writes every public property. JsonProperty swaps the C#
    /// name for the short key that clients read, so renaming a property is harmless but changing a
    /// key breaks readers. BusinessTime has no key and keeps its own name. Most figures are
    /// strings, so their formatting is fixed by whoever fills them. OperateIncome alone goes out as
    /// a JSON number.
    /// </summary>
    public class PortalMonitorModel
    {
        /// <summary>
        /// 营业时间
        /// </summary>
        public string BusinessTime { get; set; }
        /// <summary>
        /// 台位数
        /// </summary>
        [JsonProperty("stables")]
        public string S_TablesCount { get; set; }
        /// <summary>
        /// 总台位
        /// </summary>
        [JsonProperty("splatforms")]
        public string S_PlatformsCount { get; set; }
        /// <summary>
        /// 人数
        /// </summary>
        [JsonProperty("spersons")]
        public string S_Persons { get; set; }
        /// <summary>
        /// 左金额
        /// </summary>
        [JsonProperty("samt")]
        public string S_LeftAmt { get; set; }
        /// <summary>
        /// 右金额
        /// </summary>
        [JsonProperty("samt1")]
        public string S_RightAmt { get; set; }
        /// <summary>
        /// 营业额
        /// </summary>
        [JsonProperty("operateIncome")]
        public decimal OperateIncome { get; set; }
        /// <summary>
        /// 人数
        /// </summary>
        [JsonProperty("ppersons")]
        public string P_Persons { get; set; }
        /// <summary>
        /// 单数
        /// </summary>
        [JsonProperty("psheets")]
        public string P_Sheets { get; set; }
        /// <summary>
        /// 左均消
        /// </summary>
        [JsonProperty("psingle")]
        public string P_LeftSingle { get; set; }
        /// <summary>
        /// 右均消
        /// </summary>
        [JsonProperty("psingle1")]
        public string P_RightSingle { get; set; }
        /// <summary>
        /// 左均价
        /// </summary>
        [JsonProperty("pprice")]
        public string P_LeftPrice { get; set; }
        /// <summary>
        /// 右均价
        /// </summary>
        [JsonProperty("pprice1")]
        public string P_RightPrice { get; set; }
        /// <summary>
        /// 总台位
        /// </summary>
        [JsonProperty("dplatforms")]
        public string D_Platforms { get; set; }
        /// <summary>
        /// 台位数
        /// </summary>
        [JsonProperty("dtables")]
        public string D_Tables { get; set; }
        /// <summary>
        /// 折单数
        /// </summary>
        [JsonProperty("ddissheets")]
        public string D_DisSheets { get; set; }
        /// <summary>
        /// 退菜单
        /// </summary>
        [JsonProperty("dretsheets")]
        public string D_RetSheets { get; set; }
        /// <summary>
        /// 挂账单数
        /// </summary>
        [JsonProperty("dleftsheets")]
        public string D_LeftSheets { get; set; }
        /// <summary>
        /// 赠送金额
        /// </summary>
        [JsonProperty("dgift")]
        public string D_Gift { get; set; }
        /// <summary>
        /// 折扣金额
        /// </summary>
        [JsonProperty("ddisprice")]
        public string D_DisPrice { get; set; }
    }
}
