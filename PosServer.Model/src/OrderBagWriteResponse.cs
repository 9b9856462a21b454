/*
 * Result of the bag write: a code, an error message and a list of base_gift_certificate records,
 * the same shape as OrderWriteResponse.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //订单提交时的押券（手环拍照+纸质券记录上传）
    [DataContract]
    [Serializable]
    public class OrderBagWriteResponse
    {
        [DataMember]
        public int return_number { set; get; } // 成功返回0，其它返回失败

        [DataMember]
        public string errorMessage { set; get; } // 错误信息

        [DataMember]
        public List<base_gift_certificate> lstData { set; get; }
    }
}
