/*
 * Describes one payment portion of an order: the order number, the payment mode's code and name,
 * the amount paid that way, and a remark. All five properties read and write private fields with
 * no checks, so the strings stay null and the amount 0 until set.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// base_paycompoundmode:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_paycompoundmode
    {
        #region Model
        /// <summary>
        /// 单号
        /// </summary>
        [DataMember]
        public string orderno
        {
            // Nothing here enforces uniqueness, so several instances can carry the same order
            // number.
            get { return _orderno; }
            set { _orderno = value; }
        }
        /// <summary>
        /// 支付方式
        /// </summary>
        [DataMember]
        public string paymodename
        {
            get { return _paymodename; }
            set { _paymodename = value; }
        }
        /// <summary>
        /// 支付方式编码
        /// </summary>
        [DataMember]
        public string paymode
        {
            // This code and paymodename are separate fields, and setting one never updates the
            // other.
            get { return _paymode; }
            set { _paymode = value; }
        }
        /// <summary>
        /// 支付金额
        /// </summary>
        [DataMember]
        public decimal amount
        {
            // Decimal keeps currency free of binary rounding. Neither the sign nor the scale is
            // checked.
            get { return _amount; }
            set { _amount = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        #endregion Model

        /// <summary>
        /// 单号
        /// </summary>
        private string _orderno;
        /// <summary>
        /// 支付方式
        /// </summary>
        private string _paymodename;
        /// <summary>
        /// 支付方式编码
        /// </summary>
        private string _paymode;
        /// <summary>
        /// 支付金额
        /// </summary>
        private decimal _amount;
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
    }
}
