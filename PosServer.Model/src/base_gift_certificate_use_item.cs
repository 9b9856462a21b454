/*
 * Records one line of gift certificate use: a flow number, an item code, a quantity and an amount.
 * Each is a property passing straight to its own private field, with no validation.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// 礼券使用数据(base_gift_certificate_use_item)
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_gift_certificate_use_item
    {
        #region Model
        /// <summary>
        /// 流水号
        /// </summary>
        [DataMember]
        public string flow_no
        {
            get { return _flow_no; }
            set { _flow_no = value; }
        }
        /// <summary>
        /// 卡项目编码
        /// </summary>
        [DataMember]
        public string item_no
        {
            get { return _item_no; }
            set { _item_no = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public decimal qty
        {
            // As a decimal it accepts fractional quantities. It defaults to 0, and nothing stops a
            // negative value.
            get { return _qty; }
            set { _qty = value; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        [DataMember]
        public decimal amount
        {
            // Stored apart from qty, since no code here derives it from qty or checks that the two
            // agree. Callers must keep them consistent.
            get { return _amount; }
            set { _amount = value; }
        }
        #endregion Model

        /// <summary>
        /// 流水号
        /// </summary>
        private string _flow_no;
        /// <summary>
        /// 卡项目编码
        /// </summary>
        private string _item_no;
        /// <summary>
        /// 数量
        /// </summary>
        private decimal _qty;
        /// <summary>
        /// 金额
        /// </summary>
        private decimal _amount;
    }
}
