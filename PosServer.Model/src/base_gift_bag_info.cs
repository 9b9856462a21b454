using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// stock must stay nullable because null means unlimited while 0 means none left; isstock (0/1)
    /// separately switches stock control on. limit_num is an int cap, whereas limited_num is a
    /// string flag choosing face-value (0) or quantity (1) limiting, and the two names differ by
    /// one letter. start_time and end_time are non-nullable, so missing values arrive as
    /// DateTime.MinValue.
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_gift_bag_info
    {
        /// <summary>
        /// 门店编号 
        /// </summary>
        [DataMember]
        public string shop_id { get; set; }

        /// <summary>
        /// 礼包号 
        /// </summary>
        [DataMember]
        public string bag_no { get; set; }

        /// <summary>
        /// 礼包名称 
        /// </summary>
        [DataMember]
        public string bag_name { get; set; }

        /// <summary>
        /// 礼包价格
        /// </summary>
        [DataMember]
        public decimal price { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        [DataMember]
        public string pay_type { get; set; }

        /// <summary>
        /// 累积数量
        /// </summary>
        [DataMember]
        public decimal accnum { get; set; }

        /// <summary>
        /// 礼包库存数量，用于记录整个门店共有多少个礼包可以销售，null为无限
        /// </summary> 
        [DataMember]
        public int? stock { get; set; }

        /// <summary>
        /// 是否启用库控，0-不启用，1-启用
        /// </summary>
        [DataMember]
        public int isstock { get; set; }

        /// <summary>
        /// 限购数量
        /// </summary>
        [DataMember]
        public int limit_num { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public DateTime start_time { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember]
        public DateTime end_time { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        [DataMember]
        public DateTime oper_date { get; set; }

        /// <summary>
        ///描述
        /// </summary>
        [DataMember]
        public string memo { get; set; }

        /// <summary>
        /// status
        /// </summary> 
        [DataMember]
        public string useflag { get; set; }

        /// <summary>
        /// 累计销售量
        /// </summary>
        [DataMember]
        public int salenum { get; set; }

        /// <summary>
        /// 是否只有会员能使用
        /// </summary>
        [DataMember]
        public string is_onlycard { get; set; }

        /// <summary>
        /// 判断是否累计限制，0-面额限制，1-数量限制
        /// </summary> 
        [DataMember]
        public string limited_num { get; set; }

        #region LstProperty
        /// <summary>
        /// The voucher lines of this bag. This is null, not empty, when the payload leaves it out.
        /// </summary>
        [DataMember]
        public List<base_gift_bag_detail> lstBagDataDetail { get; set; }
        #endregion

    }
}
