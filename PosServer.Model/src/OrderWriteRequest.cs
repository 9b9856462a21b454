/*
 * Sale order write contracts. Each request sends one base_wxsf_order_master header, its
 * base_wxsf_order_detail lines and any gift certificates used, all as public fields.
 * OrderWrite2Request adds a lstPaycompoundmode list. OrderWriteResponse, unlike
 * OrderWrite2Response, returns a base_gift_certificate list beside the code and message.
 */
using System;
using System.Collections.Generic;
 using System.Runtime.Serialization;

namespace PosServer.Model
{
    //销售单录入
    [DataContract]
    [Serializable]
    public class OrderWriteRequest
    {
        /// <summary>
        /// Public fields marked [DataMember] serialize the same way as the properties used in most
        /// other contracts here.
        /// </summary>
        [DataMember]
        public base_wxsf_order_master master;
        [DataMember]
        public List<base_wxsf_order_detail> lstData;
        //礼券信息
        [DataMember]
        public List<base_gift_certificate_use> lstGiftCert;
    }

    //销售单录入
    [DataContract]
    [Serializable]
    public class OrderWrite2Request
    {
        [DataMember]
        public base_wxsf_order_master master;
        [DataMember]
        public List<base_wxsf_order_detail> lstData;
        [DataMember]
        public List<base_paycompoundmode> lstPaycompoundmode;
        //礼券信息
        [DataMember]
        public List<base_gift_certificate_use> lstGiftCert;
    }

    [DataContract]
    [Serializable]
    public class OrderWriteResponse
    {
        [DataMember]
        public int return_number { set; get; } // 成功返回0，其它返回失败

        [DataMember]
        public string errorMessage { set; get; } // 错误信息

        [DataMember]
        public List<base_gift_certificate> lstData { set; get; }
    }

    [DataContract]
    [Serializable]
    public class OrderWrite2Response
    {
        [DataMember]
        public int return_number { set; get; } // 成功返回0，其它返回失败

        [DataMember]
        public string errorMessage { set; get; } // 错误信息
    }
}
