/*
 * Carries one row of a per-card sales summary: card_id and vip_name as strings plus three decimal
 * figures. Each is a plain get/set over a private field marked for DataContractSerializer. Nothing
 * is computed here, so avg_custprice is stored as given and is not derived from sale_money.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    /// <summary>
    /// 会员销排榜
    /// </summary>
    [DataContract, Serializable]
    public class base_vip_sale_ranking
    {
        private string _card_id;
        /// <summary>
        /// 会员卡号/// </summary>
        [DataMember]
        public string card_id
        {
            set { _card_id = value; }
            get { return _card_id; }
        }
        private string _vip_name;
        /// <summary>
        /// 会员名称/// </summary>
        [DataMember]
        public string vip_name
        {
            set { _vip_name = value; }
            get { return _vip_name; }
        }
        /// <summary>
        /// Unset decimals read as 0 rather than null, so a missing figure looks the same as a real
        /// zero to any consumer.
        /// </summary>
        private decimal _sale_money;
        /// <summary>
        /// 销售额/// </summary>
        [DataMember]
        public decimal sale_money
        {
            set { _sale_money = value; }
            get { return _sale_money; }
        }
        private decimal _ret_num;
        /// <summary>
        /// 退货单数/// </summary>
        [DataMember]
        public decimal ret_num
        {
            set { _ret_num = value; }
            get { return _ret_num; }
        }
        private decimal _avg_custprice;
        /// <summary>
        /// 客单价/// </summary>
        [DataMember]
        public decimal avg_custprice
        {
            set { _avg_custprice = value; }
            get { return _avg_custprice; }
        }

    }
}
