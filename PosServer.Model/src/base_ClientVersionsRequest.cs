/*
 * Response for a client version check: a status flag and message, plus the version string, name,
 * URL and code.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  [DataContract]
  [Serializable]
    public class base_ClientVersionsRequest
    {
        /// <summary>
        /// 接口响应信息状态
        /// </summary>
        [DataMember]
        public bool success { set; get; }//默认false失败。true成功
        [DataMember]
        public string message { set; get; }//返回信息 
        /// <summary>
        /// 版本号
        /// </summary>
        [DataMember]
        public string Version { set; get; }
        [DataMember]
        public string Name { set; get; }
        [DataMember]
        public string URL { set; get; }
        /// <summary>
        /// Code is a plain string like the other version fields, so no format or range is enforced
        /// here.
        /// </summary>
        [DataMember]
        public string Code { set; get; }
    }
}
