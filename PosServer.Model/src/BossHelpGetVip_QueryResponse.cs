/*
 * Returns the member query result as a serializable list of Vip_Query rows.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace PosServer.Model
{
    /// <summary>
    /// 返回结果类
    /// </summary>
    [DataContract]
    [Serializable]
    public class BossHelpGetVip_QueryResponse
    {
        [DataMember]
        public List<Vip_Query> lstData { get; set; }
    }
}
