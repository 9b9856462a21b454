/*
 * Returns customer and supplier lookup results as a list of SupcustInfo entries. Each entry pairs
 * a supcust_no code with a sup_name, both serialized as strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 客户/供应商查询 返回参数
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetSupcustInfoResponse
    {
        /// <summary>
        /// Defaults to null, not an empty list, until it is assigned.
        /// </summary>
        [DataMember]
        public List<SupcustInfo> lstData { get; set; }
    }

    [Serializable]
    [DataContract]
    public class SupcustInfo
    {
        /// <summary>
        /// 客户供应商编码
        /// </summary>
        [DataMember]
        public string supcust_no { get; set; }

        /// <summary>
        /// 客户供应商名称
        /// </summary>
        [DataMember]
        public string sup_name { get; set; }
    }
}
