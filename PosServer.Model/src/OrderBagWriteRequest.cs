/*
 * Carries one base_voucher_bag_order header in lstDataMaster, which is a single public field
 * rather than a list.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    // 订单提交时的押券（手环拍照+纸质券记录上传）
    [DataContract]
    [Serializable]
    public class OrderBagWriteRequest
    {
        [DataMember]
        public base_voucher_bag_order lstDataMaster;  //表头信息

    }
}
