using System;


using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// VIP销售明细查询表
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_vip_sale_detail
    {
        ///<summary>
        ///会员卡号
        ///</summary>
        [DataMember]
        public string card_id { get; set; }

        ///<summary>
        ///会员姓名
        ///</summary>
        [DataMember]
        public string vip_name { get; set; }

        ///<summary>
        ///商品编号
        ///</summary>
        [DataMember]
        public string item_no { get; set; }

        ///<summary>
        ///商品名称
        ///</summary>
        [DataMember]
        public string item_name { get; set; }

        ///<summary>
        ///联系电话
        ///</summary>
        [DataMember]
        public string mobile { get; set; }

        ///<summary>
        ///交易流水号
        ///</summary>
        [DataMember]
        public string flow_no { get; set; }

        ///<summary>
        ///交易日期
        ///</summary>
        [DataMember]
        public string oper_date { get; set; }

        ///<summary>
        ///价格
        ///</summary>
        [DataMember]
        public decimal sale_price { get; set; }

        ///<summary>
        ///数量
        ///</summary>
        [DataMember]
        public decimal sale_qnty { get; set; }

        ///<summary>
        ///金额小计
        ///</summary>
        [DataMember]
        public decimal sale_money { get; set; }

        ///<summary>
        ///门店名称
        ///</summary>
        [DataMember]
        public string branch_name { get; set; }

    }
}
