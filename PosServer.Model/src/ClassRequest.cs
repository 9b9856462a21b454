/*
 * Defines the data-contract envelopes for client-server calls. Request<T> carries a shop id, a
 * JSON string payload, an auth code, optional timeout, version and session, and typed Data.
 * Response<T> returns an integer code, a message and optional typed Data. Order fixes the sequence
 * of members when serialized.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 数据传输对象类。
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class Request<T>
    {
        /// <summary>
        /// 门店编号
        /// </summary>
        [DataMember(Order = 0, IsRequired = true)]
        public string ShopID { set; get; }

        /// <summary>
        /// JOSN 数据
        /// </summary>
        [DataMember(Order = 1, IsRequired = true)]
        public string request_data { set; get; }

        /// <summary>
        /// 授权码,此项为必填项
        /// </summary>
        [DataMember(Order = 2, IsRequired = true)]
        public string AuthCode { set; get; }

        /// <summary>
        /// 超时时间，以秒为单位
        /// </summary>
        [DataMember(Order = 3, IsRequired = false)]
        public string TimeOut { set; get; }

        /// <summary>
        /// POS 版本
        /// </summary>
        [DataMember(Order = 4, IsRequired = false)]
        public string Version { set; get; }

        /// <summary>
        /// Optional session value; if it is absent from the serialized form, it stays null.
        /// </summary>
        [DataMember(Order = 5, IsRequired = false)]
        public string Session { set; get; }

        /// <summary>
        /// 要传递的数据
        /// </summary>
        [DataMember(Order = 6, IsRequired = false)]
        public T Data { set; get; }
    }

    /// <summary>
    /// 数据传输对象类。
    /// </summary>
    [DataContract]
    [Serializable]
    public class Response<T> where T : class
    {
        /// <summary>
        /// Required status code; a missing Code element makes deserialization fail.
        /// </summary>
        [DataMember(Order = 0, IsRequired = true)]
        public int Code { set; get; }

        [DataMember(Order = 1, IsRequired = true)]
        public string Message { set; get; }

        /// <summary>
        /// T is limited to reference types, so an absent Data stays null.
        /// </summary>
        [DataMember(Order = 2, IsRequired = false)]
        public T Data { set; get; }

    }
}
