/*
 * Result of the reward write: a numeric code and an error message, the same pair that
 * PlusSaleResponse and OrderWrite2Response return.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class ItemPayRewardWriteResponse
    {
        [DataMember]
        public int return_number { set; get; } // 成功返回0，其它返回失败

        [DataMember]
        public string errorMessage { set; get; } // 错误信息
    }
}
