/*
 * Request and response pair for the PlusSale call. The request sends one base_wxsf_order_plus
 * header as a public field, and PlusSaleResponse returns a code and a message.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //(请求参数)存储加售
    [DataContract]
    [Serializable]
    public class MemberPlusSaleRequest
    {
        [DataMember]
        public base_wxsf_order_plus master;    //加售头信息
    }

    //(返回参数)存储加售
    [DataContract]
    [Serializable]
    public class PlusSaleResponse
    {
        [DataMember]
        public int return_number { set; get; } // 成功返回0，其它返回失败

        [DataMember]
        public string errorMessage { set; get; } // 错误信息
    }
}
