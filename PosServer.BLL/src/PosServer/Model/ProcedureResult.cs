/*
 * Holds the values a stored procedure hands back, marked for data-contract serialization so that
 * each DataMember property appears in JSON under its own name. The text fields are all strings,
 * including status and the isSuperId flag, so callers compare text rather than typed values.
 * serVerDate is nullable, so an unset date is written as null instead of DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public  class ProcedureResult
    {


        [DataMember]
        public String result
        {
            get;set;
        }

        [DataMember]
        public String status
        {
            get;set;
        }

        [DataMember]
        public String message
        {
            get;set;
        }

        [DataMember]
        public DateTime? serVerDate
        {
            get;set;
        }

        /// <summary>
        /// Being a non-nullable Int32, this reads 0 when never assigned, so a zero here cannot be
        /// told apart from an unset value.
        /// </summary>
        [DataMember]
        public Int32 intValue
        {
            get;set;
        }

        [DataMember]
        public String stringValue
        {
            get;set;
        }

        /// <summary>
        /// 是否超级密码(已输入超级密码)
        /// </summary>
        [DataMember]
        public String isSuperId
        {
            get;set;
        }

        #region 会员，记账用 因为P并没有返回，P为兼容旧接口，所以这里先这样专门来赋值
        /// <summary>
        /// 上期挂帐
        /// </summary>
        [DataMember]
        public String accumulated_arrears
        {
            get;
            set;
        }

        /// <summary>
        /// 本期欠款
        /// </summary>
        [DataMember]
        public String this_debt
        {
            get;
            set;
        }

        /// <summary>
        /// 本期付款
        /// </summary>
        [DataMember]
        public String this_payment
        {
            get;
            set;
        }
        #endregion
    }
}
