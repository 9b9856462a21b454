/*
 * Response contract for the member spending query. lstData holds Vip_Paid rows, and each row pairs
 * member, branch and flow number fields with one item's name, unit price, quantity and subtotal.
 */
using System;
using System.Collections.Generic;

namespace PosServer.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class BossHelpGetVip_PaidResponse
    {
        /// <summary>
        /// 会员消费查询
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<Vip_Paid> lstData { get; set; }
    }
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class Vip_Paid
    {
        [System.Runtime.Serialization.DataMember]
        public String vip_name { get; set; }//会员姓名
        /// <summary>
        /// branch_name and flow_no are serialized only because of their DataMember attributes, like
        /// every other member of this row.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String branch_name { get; set; }
        [System.Runtime.Serialization.DataMember]
        public String flow_no { get; set; }
        /// <summary>
        /// consum_amt sits on the same row as the item subtotal sale_money, and both are strings.
        /// Any arithmetic between them needs parsing first.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String consum_amt { get; set; }//消费总金额
        [System.Runtime.Serialization.DataMember]
        public String item_name { get; set; }//品名
        [System.Runtime.Serialization.DataMember]
        public String sale_price { get; set; }//单价
        [System.Runtime.Serialization.DataMember]
        public String sale_qnty { get; set; }//数量
        [System.Runtime.Serialization.DataMember]
        public String sale_money { get; set; }//小计
    }
}
