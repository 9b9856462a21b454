/*
 * Returns the new-card query result as a serializable list of New_Card rows.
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
    public class BossHelpGetNew_CardResponse
    {
        [DataMember]
        public List<New_Card> lstData { get; set; }
    }
}
