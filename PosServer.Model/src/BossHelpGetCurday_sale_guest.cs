/*
 * Two data-contract classes carry the filters and the result figures of the boss-assistant daily
 * customer-traffic query. Each property only reads or writes its private field, with no checks or
 * conversion. The classes are marked both Serializable, which works on the private fields, and
 * DataContract, which works on the DataMember properties, so renaming either a field or a property
 * can change the serialized form.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 老板小助手接口 - 当日客流统计入参
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetCurday_sale_guestRequest
    {
        private string _branchno;//门店编码(全等)
        /// <summary>
        /// The dates stay plain strings, so nothing here enforces the yyyy-MM-dd format or checks
        /// that the start is not after the end.
        /// </summary>
        private string _start_date;//起始日期(yyyy-MM-dd)
        private string _end_date;//结束日期(yyyy-MM-dd)
        private string _operid;//操作员(模糊)
        private string _price_grant;//权限(模糊)

        /// <summary>
        /// 门店编码(全等)
        /// </summary>
        [DataMember]
        public string branchno
        {
            get { return _branchno; }
            set { _branchno = value; }
        }

        /// <summary>
        /// 起始日期(yyyy-MM-dd)
        /// </summary>
        [DataMember]
        public string start_date
        {
            get { return _start_date; }
            set { _start_date = value; }
        }

        /// <summary>
        /// 结束日期(yyyy-MM-dd)
        /// </summary>
        [DataMember]
        public string end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }

        /// <summary>
        /// 操作员(模糊)
        /// </summary>
        [DataMember]
        public string operid
        {
            get { return _operid; }
            set { _operid = value; }
        }

        /// <summary>
        /// 权限(模糊)
        /// </summary>
        [DataMember]
        public string Price_grant
        {
            // With no Name set on DataMember, the serialized member name is the property name, so
            // this one goes out capitalized as Price_grant, unlike its sibling members.
            get { return _price_grant; }
            set { _price_grant = value; }
        }
    }

    /// <summary>
    /// 老板小助手接口 - 当日客流统计出参
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetCurday_sale_guestResponse
    {
        /// <summary>
        /// These decimal fields start at zero, so a response whose figures are never set reports
        /// zero counts and rates.
        /// </summary>
        private decimal _guest_order_number;//交易笔数
        private decimal _guest_order_amt_avg;//平均客单价
        private decimal _member_guest_order_rate;//会员交易笔数占比

        /// <summary>
        /// 交易笔数
        /// </summary>
        [DataMember]
        public decimal guest_order_number
        {
            get { return _guest_order_number; }
            set { _guest_order_number = value; }
        }

        /// <summary>
        /// 平均客单价
        /// </summary>
        [DataMember]
        public decimal guest_order_amt_avg
        {
            get { return _guest_order_amt_avg; }
            set { _guest_order_amt_avg = value; }
        }

        /// <summary>
        /// 会员交易笔数占比
        /// </summary>
        [DataMember]
        public decimal member_guest_order_rate
        {
            get { return _member_guest_order_rate; }
            set { _member_guest_order_rate = value; }
        }
    }
}
