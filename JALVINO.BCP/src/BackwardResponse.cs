/*
 * Holds one response: its own Guid, a ReplyId Guid, a client id, a string payload and an end time
 * that Newtonsoft.Json leaves out when serializing. ReplyId has the same Guid type as
 * BackwardRequest.Id.
 */
using System;
using Newtonsoft.Json;

namespace JALVINO.BCP
{
    /// <summary>
    /// 响应（无论是主动还是被动）
    /// </summary>
    public class BackwardResponse
    {
        public BackwardResponse()
        {
            // Each new response gets a fresh random id, while ReplyId stays Guid.Empty until it is
            // assigned.
            this.Id = Guid.NewGuid();
        }

        private Guid id;
        /// <summary>
        /// 响应Id
        /// </summary>
        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        private Guid replyId;
        /// <summary>
        /// 请求Id
        /// </summary>
        public Guid ReplyId
        {
            get { return replyId; }
            set { replyId = value; }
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
        /// Unlike the request's object payload, the response carries its data as a plain string.
        /// </summary>
        private string responseData;
        /// <summary>
        /// 响应数据
        /// </summary>
        public string ResponseData
        {
            get { return responseData; }
            set { responseData = value; }
        }


        /// <summary>
        /// JsonIgnore means the end time is never serialized, so a deserialized response holds
        /// default(DateTime) until it is set locally.
        /// </summary>
        private DateTime endTime;
        /// <summary>
        /// [[时间管理]]结束时间
        /// </summary>
        [JsonIgnore]
        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }
    }
}
