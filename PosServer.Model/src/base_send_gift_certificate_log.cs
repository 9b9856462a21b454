using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// 礼券发放日志表(base_send_gift_certificate_log)
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_send_gift_certificate_log
    {
        #region Model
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
        /// 礼券金额
        /// </summary>
        [DataMember]
        public decimal gift_money
        {
            // An unset amount reads 0, the same as a genuine zero amount.
            get { return _gift_money; }
            set { _gift_money = value; }
        }
        /// <summary>
        /// 开始日期
        /// </summary>
        [DataMember]
        public string begin_date
        {
            // These dates are plain strings, unlike the DateTime members of base_gift_certificate.
            // Copying between the two needs an explicit parse or format, and no format is
            // enforced.
            get { return _begin_date; }
            set { _begin_date = value; }
        }
        /// <summary>
        /// 结束日期
        /// </summary>
        [DataMember]
        public string end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }
        /// <summary>
        /// 操作员
        /// </summary>
        [DataMember]
        public string oper_id
        {
            // The operator is free text, and nothing here ties it to a known operator.
            get { return _oper_id; }
            set { _oper_id = value; }
        }
        /// <summary>
        /// 操作日期
        /// </summary>
        [DataMember]
        public string oper_date
        {
            // The same applies to the operation date: any text is accepted, including an empty
            // string.
            get { return _oper_date; }
            set { _oper_date = value; }
        }
        /// <summary>
        /// 会员卡(为空表示非会员)
        /// </summary>
        [DataMember]
        public string card_id
        {
            // As on the certificate record, nothing normalises this value, so a non-member may
            // arrive as null or as an empty string.
            get { return _card_id; }
            set { _card_id = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        #endregion Model

        /// <summary>
        /// 礼券编号
        /// </summary>
        private string _giftcert_no;
        /// <summary>
        /// 礼券金额
        /// </summary>
        private decimal _gift_money;
        /// <summary>
        /// 开始日期
        /// </summary>
        private string _begin_date;
        /// <summary>
        /// 结束日期
        /// </summary>
        private string _end_date;
        /// <summary>
        /// 操作员
        /// </summary>
        private string _oper_id;
        /// <summary>
        /// 操作日期
        /// </summary>
        private string _oper_date;
        /// <summary>
        /// 会员卡(为空表示非会员)
        /// </summary>
        private string _card_id;
        /// <summary>
        /// 备注
        /// </summary>
        private string _memo;
    }
}
