using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 客户/供应商查询 请求参数
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetSupcustInfoRequest
    {
    }
}
