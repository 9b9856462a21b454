using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 数据传输对象类。
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class OperatorLoginRequest
    {
        /// <summary>
        /// 营业员
        /// </summary>
        [DataMember(Order = 0, IsRequired = true)]
        public string OperId { set; get; }

        /// <summary>
        /// 密码
        /// </summary>
        [DataMember(Order = 1, IsRequired = true)]
        public string Password { set; get; }


    }

    /// <summary>
    /// 数据传输对象类。
    /// </summary>
    [DataContract]
    [Serializable]
    public class OperatorLoginResponse
    {
        /// <summary>
        /// 数据集
        /// </summary>
        [DataMember(Order = 0, IsRequired = true)]
        public List<string> lstData { get; set; }

    }
}
