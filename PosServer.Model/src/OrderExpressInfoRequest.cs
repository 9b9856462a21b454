/*
 * Two delivery-note request contracts. OrderExpressInfoRequest records an order's courier details,
 * with deliver_type and oper_type as ints and express_company as a 64-bit number beside the string
 * code and name. OrderCandaoExpressInfoRequest records a third-party dispatch status update, keyed
 * by orderno and candao_orderno.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //送货单备注信息
    [DataContract]
    [Serializable]
    public class OrderExpressInfoRequest
    {
        [DataMember]
        public string orderno { set; get; }
        
        [DataMember]
        public int deliver_type { set; get; }

        [DataMember]
        public int oper_type { set; get; }

        [DataMember]
        public string express_no { set; get; }

        [DataMember]
        public string express_companycode { set; get; }

        [DataMember]
        public string express_companyname { set; get; }

        [DataMember]
        public string delivery_man { set; get; }

        [DataMember]
        public string delivery_man_name { set; get; }

        [DataMember]
        public string delivery_tel { set; get; }

        [DataMember]
        public Int64 express_company { set; get; }
    }

    //草岛三方配送送货单备注信息
    [DataContract]
    [Serializable]
    public class OrderCandaoExpressInfoRequest
    {
        [DataMember]
        public string orderno { set; get; }  //本地小票号/物流配送订单号
        [DataMember]
        public string candao_orderno { set; get; }  //草岛订单号/运单号
        [DataMember]
        public string branchno { set; get; }  //门店号
        [DataMember]
        public int driverStatus { set; get; }  //0:关闭 1：待取件 2：已取件 3：已完成 4：已取消
        [DataMember]
        public string deliverySysType { set; get; }  //配送公司ID
        [DataMember]
        public string deliverySysName { set; get; }  //配送公司名称
        [DataMember]
        public string riderName { set; get; }  //配送员名称
        [DataMember]
        public string riderPhone { set; get; }  //配送员手机号
        [DataMember]
        public string remark { set; get; }  //同城物流配送部门备注信息
        /// <summary>
        /// operdate is a DateTime, unlike the string dates used in contracts such as
        /// MemberAddPointRequest.
        /// </summary>
        [DataMember]
        public DateTime operdate { set; get; }  //操作时间
        [DataMember]
        public string thirdSn { set; get; }  //运力订单号

        /// <summary>
        /// These seven properties carry no [DataMember], so DataContractSerializer leaves them out
        /// when writing or reading this contract. They hold values only on the in-memory object,
        /// unless a serializer that ignores data-contract attributes is used.
        /// </summary>
        public string sn { get; set; }    //配送原单号,对应订单号(门店号+POS+小票号)
        public int brandId { get; set; }  //平台品牌ID
        public string fromType { get; set; }   //订单来源类型
        public string storeId { get; set; }    //实际门店ID
        public string orderId { get; set; }    //派单接口给出的系统订单ID
        public string extOrderNo { get; set; }   //对应配送系统的配送单号(源系统订单编号)
        public string deliveryOrderNo { get; set; }  //配送平台生成的订单号
    }
}
