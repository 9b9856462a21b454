/*
 * Holds one request: an id, a client id, a payload and a start time. The constructor gives each
 * new instance a fresh random Guid so requests can be told apart. Newtonsoft.Json leaves the start
 * time out when serializing.
 */
using System;
using Newtonsoft.Json;

namespace JALVINO.BCP
{
    /// <summary>
    /// 请求（无论是主动还是被动）
    /// </summary>
    public class BackwardRequest
    {
        public BackwardRequest()
        {
            // The id can still be replaced through the setter afterwards, for example by a
            // deserializer that restores an id sent by the other side.
            this.Id = Guid.NewGuid();
        }

        private Guid id;
        /// <summary>
        /// 请求Id
        /// </summary>
        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        private string clientId;
        /// <summary>
        /// 客户端Id
        /// </summary>
        public string ClientId
        {
            get { return clientId; }
            set { clientId = value; }
        }

        /// <summary>
        /// The payload is typed as object, so any value can be attached and its JSON form follows
        /// its runtime type.
        /// </summary>
        private object requestData;
        /// <summary>
        /// 请求数据
        /// </summary>
        public object RequestData
        {
            get { return requestData; }
            set { requestData = value; }
        }

        /// <summary>
        /// JsonIgnore below means this value never travels in JSON, and a deserialized request
        /// keeps default(DateTime) until it is set locally.
        /// </summary>
        private DateTime beginTime;
        /// <summary>
        /// [[时间管理]]开始时间
        /// </summary>
        [JsonIgnore]
        public DateTime BeginTime
        {
            get { return beginTime; }
            set { beginTime = value; }
        }

    }
}
