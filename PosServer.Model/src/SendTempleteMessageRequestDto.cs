using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 发送微信公众平台模版消息请求类
    /// </summary>
    [Serializable]
    [DataContract]
    public class SendTempleteMessageRequestDto
    {
        /// <summary>
        /// 商店号
        /// </summary>
        [DataMember]
        public string shopid { get; set; }
        /// <summary>
        /// 模板类型
        /// </summary>
        [DataMember]
        public string templete_type { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [DataMember]
        public string first { get; set; }
        /// <summary>
        /// 关健字1
        /// </summary>
        [DataMember]
        public string keyword1 { get; set; }
        /// <summary>
        /// 关健字2
        /// </summary>
        [DataMember]
        public string keyword2 { get; set; }
        /// <summary>
        /// 关健字3
        /// </summary>
        [DataMember]
        public string keyword3 { get; set; }
        /// <summary>
        /// 关健字4
        /// </summary>
        [DataMember]
        public string keyword4 { get; set; }
        /// <summary>
        /// 关健字5
        /// </summary>
        [DataMember]
        public string keyword5 { get; set; }
        /// <summary>
        /// 关健字6
        /// </summary>
        [DataMember]
        public string keyword6 { get; set; }
        /// <summary>
        /// 结束备注
        /// </summary>
        [DataMember]
        public string remark { get; set; }
    }
}
