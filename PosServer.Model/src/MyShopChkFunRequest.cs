using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    /// <summary>
    /// 检查功能是否上线支持（或密钥是否支持）采用key
    /// </summary>
    [Serializable]
    [DataContract]    
    public class MyShopChkFunRequest
    {
        /// <summary>
        /// 功能KEY
        /// </summary>
        [DataMember]
        public string fun_key { get; set; }
    }
    /// <summary>
    /// Echoes fun_key back, so a caller can match each answer to the key it asked about.
    /// </summary>
    [Serializable]
    [DataContract]   
    public class MyShopChkFunResponse
    {
        /// <summary>
        /// 功能KEY
        /// </summary>
        [DataMember]
        public string fun_key { get; set; }
        /// <summary>
        /// 功能是否支持 1支持，0不支持，-1 未知
        /// </summary>
        [DataMember]
        public int fun_support { get; set; }
        /// <summary>
        /// 返回消息
        /// </summary>
        [DataMember]
        public string msg { get; set; }
    }

}
