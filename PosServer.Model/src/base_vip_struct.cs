/*
 * Holds one row of counts for serialization: sale_id and sale_name identify the row, and five
 * decimal properties carry the figures. Each is a plain get/set over a private field marked for
 * DataContractSerializer. The class computes nothing, so the five figures are independent and no
 * total or consistency check among them is kept here.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// VIP发展情况
    /// </summary>
    [DataContract,Serializable]
    public class base_vip_struct
    {
        /// <summary>
        /// sale_id and sale_name are stored separately, and nothing here checks that a name matches
        /// its id.
        /// </summary>
        private string _sale_id;
        /// <summary>
        /// 员工编号/// </summary>
        [DataMember]
        public string sale_id
        {
            set { _sale_id = value; }
            get { return _sale_id; }
        }
        private string _sale_name;
        /// <summary>
        /// 员工姓名/// </summary>
        [DataMember]
        public string sale_name
        {
            set { _sale_name = value; }
            get { return _sale_name; }
        }
        /// <summary>
        /// The counts are decimal rather than int, so they default to 0 when unset and accept
        /// fractional values such as 2.5 without complaint.
        /// </summary>
        private decimal _vip_pot;
        /// <summary>
        /// 潜力会员/// </summary>
        [DataMember]
        public decimal vip_pot
        {
            set { _vip_pot = value; }
            get { return _vip_pot; }
        }
        private decimal _vip_new;
        /// <summary>
        /// 开卡会员/// </summary>
        [DataMember]
        public decimal vip_new
        {
            set { _vip_new = value; }
            get { return _vip_new; }
        }
        private decimal _vip_unfre;
        /// <summary>
        /// 不消费会员/// </summary>
        [DataMember]
        public decimal vip_unfre
        {
            set { _vip_unfre = value; }
            get { return _vip_unfre; }
        }
        private decimal _vip_freq;
        /// <summary>
        /// 会员消费/// </summary>
        [DataMember]
        public decimal vip_freq
        {
            set { _vip_freq = value; }
            get { return _vip_freq; }
        }
        private decimal _vip_plost;
        /// <summary>
        /// 未活动会员/// </summary>
        [DataMember]
        public decimal vip_plost
        {
            set { _vip_plost = value; }
            get { return _vip_plost; }
        }
    }
}
