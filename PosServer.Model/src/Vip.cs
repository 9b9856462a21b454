/*
 * Defines the request and response for a member data query: the request carries operator, branch
 * and data-type selectors, and the response wraps one PortalVipModel. The model's JsonProperty
 * attributes fix the short key names Newtonsoft.Json writes and reads. Amounts are strings, and
 * only the two ratios are decimals.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Vip查询对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetVipDataRequest
    {
        [DataMember]
        public string OperatorCode { get; set; }

        [DataMember]
        public string branchNo { get; set; }

        /// <summary>
        /// A plain int with no range check in this class.
        /// </summary>
        [DataMember]
        public int dataType { get; set; }

        /// <summary>
        /// Sent as its own DataMember, separate from OperatorCode.
        /// </summary>
        [DataMember]
        public string opercode { get; set; }

    }

    /// <summary>
    /// Vip查询对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetVipDataResponse
    {
        [DataMember]
        public PortalVipModel Data { get; set; }
    }

    /// <summary>
    /// Renaming any JsonProperty key changes the JSON field that readers of this model must match.
    /// </summary>
    public class PortalVipModel
    {
        /// <summary>
        /// 人数
        /// </summary>
        [JsonProperty("vpersons")]
        public string V_Persons { get; set; }
        /// <summary>
        /// 人数
        /// </summary>
        [JsonProperty("vnpersons")]
        public string V_NPersons { get; set; }
        /// <summary>
        /// 左会员
        /// </summary>
        [JsonProperty("vamt")]
        public string V_LeftAmt { get; set; }
        /// <summary>
        /// 右会员
        /// </summary>
        [JsonProperty("vamt1")]
        public string V_RightAmt { get; set; }
        /// <summary>
        /// 左非会员
        /// </summary>
        [JsonProperty("vnamt")]
        public string V_NLeftAmt { get; set; }
        /// <summary>
        /// 右非会员
        /// </summary>
        [JsonProperty("vnamt1")]
        public string V_NRightAmt { get; set; }
        /// <summary>
        /// 会员占比
        /// </summary>
        [JsonProperty("vrate")]
        public decimal V_Rate { get; set; }
        /// <summary>
        /// 非会员占比
        /// </summary>
        [JsonProperty("vnrate")]
        public decimal V_NRate { get; set; }
    }


}
