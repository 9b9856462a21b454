/*
 * Update-check request whose only content is the request_data string.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //(请求参数)门店表信息查询
    [DataContract]
    [Serializable]
    public class MyShopChkUpdateRequest
    {
        [DataMember]
        public string request_data { set; get; }  //version  ip
    }

}
