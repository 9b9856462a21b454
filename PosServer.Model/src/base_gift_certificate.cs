using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// 礼券记录表(base_gift_certificate)
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_gift_certificate
    {
        #region Model
        /// <summary>
        /// 礼券类型0：实物型、1：面值型
        /// </summary>
        [DataMember]
        public string gift_type_flag
        {
            // The flag is a string, so compare it with "0" or "1" as text. A numeric 0 will not
            // match, and any other text passes through unchecked.
            get { return _gift_type_flag; }
            set { _gift_type_flag = value; }
        }

        /// <summary>
        /// 卡项目列表(字典方式)
        /// </summary>
        [DataMember]
        public string item_list
        {
            // Kept as one opaque string. Nothing here parses or checks its dictionary form, so the
            // producer and the consumer must agree on its layout.
            get { return _item_list; }
            set { _item_list = value; }
        }

        /// <summary>
        /// 礼券编号
        /// </summary>
        [DataMember]
        public string giftcert_no
        {
            get { return _giftcert_no; }
            set { _giftcert_no = value; }
        }

        /// <summary>
        /// 礼券名称
        /// </summary>
        [DataMember]
        public string gift_type_name
        {
            get { return _gift_type_name; }
            set { _gift_type_name = value; }
        }

        /// <summary>
        /// 礼券类型
        /// </summary>
        [DataMember]
        public string gift_type
        {
            get { return _gift_type; }
            set { _gift_type = value; }
        }

        /// <summary>
        /// 礼券金额
        /// </summary>
        [DataMember]
        public decimal gift_money
        {
            // decimal keeps money exact in base ten, so 0.10 plus 0.20 is exactly 0.30. An unset
            // amount serializes as 0.
            get { return _gift_money; }
            set { _gift_money = value; }
        }

        /// <summary>
        /// 礼券状态（0：未领用；1：已领用；2：已使用；3：已过期）
        /// </summary>
        [DataMember]
        public string status
        {
            // Status codes travel as the text "0" to "3". The setter does not reject other values,
            // and an unset status stays null.
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        [DataMember]
        public DateTime begin_date
        {
            // DateTime is not nullable, so a record built without dates carries DateTime.MinValue
            // in both date members rather than an empty value.
            get { return _begin_date; }
            set { _begin_date = value; }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        [DataMember]
        public DateTime end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }

        /// <summary>
        /// 发生商店
        /// </summary>
        [DataMember]
        public string send_branch
        {
            get { return _send_branch; }
            set { _send_branch = value; }
        }

        /// <summary>
        /// 发生商店名称
        /// </summary>
        [DataMember]
        public string send_branch_name
        {
            get { return _send_branch_name; }
            set { _send_branch_name = value; }
        }

        /// <summary>
        /// 使用条件
        /// </summary>
        [DataMember]
        public string condition
        {
            // condition and gift_cond share the same description but are separate members, each
            // serialized under its own name. Setting one leaves the other untouched.
            get { return _condition; }
            set { _condition = value; }
        }

        /// <summary>
        /// 会员卡(为空表示非会员)
        /// </summary>
        [DataMember]
        public string card_id
        {
            // Nothing normalises this value, so a non-member may arrive as null or as an empty
            // string, and both must be handled.
            get { return _card_id; }
            set { _card_id = value; }
        }

        /// <summary>
        /// 使用条件
        /// </summary>
        [DataMember]
        public string gift_cond
        {
            get { return _gift_cond; }
            set { _gift_cond = value; }
        }

        /// <summary>
        /// 使用范围
        /// </summary>
        [DataMember]
        public string gift_range
        {
            get { return _gift_range; }
            set { _gift_range = value; }
        }

        /// <summary>
        /// 满金额
        /// </summary>
        [DataMember]
        public decimal gift_sum
        {
            // This stays 0 when unset, which looks the same in serialized form as a real threshold
            // of zero.
            get { return _gift_sum; }
            set { _gift_sum = value; }
        }

        /// <summary>
        /// 销售方式
        /// </summary>
        [DataMember]
        public string type_flag
        {
            get { return _type_flag; }
            set { _type_flag = value; }
        }

        /// <summary>
        /// 使用商店
        /// </summary>
        [DataMember]
        public string use_branch
        {
            get { return _use_branch; }
            set { _use_branch = value; }
        }
        #endregion Model


        /// <summary>
        /// 礼券类型0：实物型、1：面值型
        /// </summary>
        private string _gift_type_flag;

        /// <summary>
        /// 卡项目列表(字典方式)
        /// </summary>
        private string _item_list;

        /// <summary>
        /// 礼券编号
        /// </summary>
        private string _giftcert_no;

        /// <summary>
        /// 礼券名称
        /// </summary>
        private string _gift_type_name;

        /// <summary>
        /// 礼券类型
        /// </summary>
        private string _gift_type;

        /// <summary>
        /// 礼券金额
        /// </summary>
        private decimal _gift_money;

        /// <summary>
        /// 礼券状态（0：未领用；1：已领用；2：已使用；3：已过期）
        /// </summary>
        private string _status;

        /// <summary>
        /// 开始日期
        /// </summary>
        private DateTime _begin_date;

        /// <summary>
        /// 结束日期
        /// </summary>
        private DateTime _end_date;

        /// <summary>
        /// 发生商店
        /// </summary>
        private string _send_branch;

        /// <summary>
        /// 发生商店名称
        /// </summary>
        private string _send_branch_name;

        /// <summary>
        /// 使用条件
        /// </summary>
        private string _condition;

        /// <summary>
        /// 会员卡(为空表示非会员)
        /// </summary>
        private string _card_id;

        /// <summary>
        /// 使用条件
        /// </summary>
        private string _gift_cond;

        /// <summary>
        /// 使用范围
        /// </summary>
        private string _gift_range;

        /// <summary>
        /// 满金额
        /// </summary>
        private decimal _gift_sum;

        /// <summary>
        /// 销售方式
        /// </summary>
        private string _type_flag;

        /// <summary>
        /// 使用商店
        /// </summary>
        private string _use_branch;

    }
}
