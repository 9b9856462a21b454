/*
 * Defines the data contracts for member statistics: request/response pairs for card payments,
 * recharges and discounts, plus a placeholder DefaultRequest/DefaultResponse pair. Each request
 * carries the same five members: operator, branch, period type, and a begin/end date range held as
 * text. Each response wraps a list of per-member-type rows. Every class is marked both
 * [Serializable] and [DataContract], so binary serialization copies the private fields while
 * DataContract serializers copy only the [DataMember] properties, under their exact property
 * names. No member validates or converts its value; the classes only hold what the caller or
 * deserializer sets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using PosServer.Model;


namespace PosServer.Model
{
    #region *PosServer Request & Response Class
    /// <summary>
    /// Carries only a single free-form string, and nothing here gives Temp any meaning, so its
    /// content is whatever the caller and the handler agree on.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DefaultRequest
    {
        /// <summary>
        /// The backing field is not a DataMember. Under DataContract serialization only the Temp
        /// property is written, while binary serialization writes this field instead.
        /// </summary>
        private String temp;

        [DataMember]
        public string Temp
        {
            get { return temp; }
            set { temp = value; }
        }
    }

    /// <summary>
    /// Mirrors DefaultRequest as the reply side of the same placeholder exchange, with one string
    /// member and no other state.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DefaultResponse
    {
        private String temp;

        [DataMember]
        public string Temp
        {
            get { return temp; }
            set { temp = value; }
        }
    }


    #region BackGetMemberPayData

    /// <summary>
    /// 会员卡支付统计数据获取请求对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetMemberPayDataRequest
    {
        /// <summary>
        /// 用户编码
        /// </summary>
        private string operatorCode;
        /// <summary>
        /// Serialized under the name OperatorCode. DataContract member names follow the property
        /// spelling exactly, so renaming this property changes the wire format.
        /// </summary>
        [DataMember]
        public string OperatorCode
        {
            get { return this.operatorCode; }
            set { this.operatorCode = value; }
        }

        /// <summary>
        /// 营业部编码
        /// </summary>
        private string barnchNo;
        /// <summary>
        /// The wire name is branchNo with a lowercase first letter, unlike OperatorCode. Callers
        /// must match this casing because DataContract member name matching is case-sensitive.
        /// </summary>
        [DataMember]
        public string branchNo
        {
            get { return this.barnchNo; }
            set { this.barnchNo = value; }
        }

        /// <summary>
        /// 类型 1.按年 2.按月 3.按日
        /// </summary>
        private int _dataType;
        /// <summary>
        /// A plain int with no range check. Values outside 1 to 3 pass through untouched, and a
        /// request that omits the member leaves it at 0.
        /// </summary>
        [DataMember]
        public int dataType
        {
            get { return this._dataType; }
            set { this._dataType = value; }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        private string _beginDate;
        /// <summary>
        /// Kept as text and never parsed here, so the date format and how the range is bounded are
        /// left to whoever reads the request.
        /// </summary>
        [DataMember]
        public string beginDate
        {
            get { return this._beginDate; }
            set { this._beginDate = value; }
        }

        /// <summary>
        /// 截至日期
        /// </summary>
        private string _endDate;
        [DataMember]
        public string endDate
        {
            get { return this._endDate; }
            set { this._endDate = value; }
        }

    }


    /// <summary>
    /// 会员卡支付统计数据获取结果对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetMemberPayDataResponse
    {
        /// <summary>
        /// 会员卡支付统计数据列表
        /// </summary>
        private List<MemberPayModel> _lstData;
        /// <summary>
        /// Stays null unless set. An empty result list and an unset list are different values, and
        /// the unset one is written as null.
        /// </summary>
        [DataMember]
        public List<MemberPayModel> lstData
        {
            get { return this._lstData; }
            set { this._lstData = value; }
        }

       
    }



    /// <summary>
    /// 会员卡支付统计数据列表
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberPayModel
    {
        /// <summary>
        /// 会员类型
        /// </summary>
        private string memberType;
        /// <summary>
        /// One row per member type. The string is a grouping key, not a reference to another object
        /// in this file.
        /// </summary>
        [DataMember]
        public string MemberType
        {
            get { return this.memberType; }
            set { this.memberType = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        private int _paymentNum;
        [DataMember]
        public int paymentNum
        {
            get { return this._paymentNum; }
            set { this._paymentNum = value; }
        }


        /// <summary>
        /// 消费金额
        /// </summary>
        private decimal _costAmount;
        /// <summary>
        /// Decimal keeps money values exact in base ten. costAmount and payAmount are stored
        /// independently, and no member computes one from the other.
        /// </summary>
        [DataMember]
        public decimal costAmount
        {
            get { return this._costAmount; }
            set { this._costAmount = value; }
        }

        /// <summary>
        /// 实付金额
        /// </summary>
        private decimal _payAmount;
        [DataMember]
        public decimal payAmount
        {
            get { return this._payAmount; }
            set { this._payAmount = value; }
        }

        /// <summary>
        /// 会员折率
        /// </summary>
        private decimal paymentRate;
        /// <summary>
        /// Stored as given. This class does not derive it from costAmount and payAmount, so a
        /// consumer cannot assume it agrees with them.
        /// </summary>
        [DataMember]
        public decimal PaymentRate
        {
            get { return this.paymentRate; }
            set { this.paymentRate = value; }
        }

    }

    #endregion

    #region GetMemberRechargeData

    /// <summary>
    /// 会员充值统计数据获取请求对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetMemberRechargeDataRequest
    {
        /// <summary>
        /// 用户编码
        /// </summary>
        private string operatorCode;
        /// <summary>
        /// Has the same five members and wire names as BossGetMemberPayDataRequest, so a client can
        /// build either request from the same inputs.
        /// </summary>
        [DataMember]
        public string OperatorCode
        {
            get { return this.operatorCode; }
            set { this.operatorCode = value; }
        }

        /// <summary>
        /// 营业部编码
        /// </summary>
        private string barnchNo;
        [DataMember]
        public string branchNo
        {
            get { return this.barnchNo; }
            set { this.barnchNo = value; }
        }

        /// <summary>
        /// 类型 1.按年 2.按月 3.按日
        /// </summary>
        private int _dataType;
        /// <summary>
        /// As in the other requests, an unexpected or missing period type arrives as an ordinary
        /// int (0 when omitted), so any rejection has to happen in the handler.
        /// </summary>
        [DataMember]
        public int dataType
        {
            get { return this._dataType; }
            set { this._dataType = value; }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        private string _beginDate;
        [DataMember]
        public string beginDate
        {
            get { return this._beginDate; }
            set { this._beginDate = value; }
        }

        /// <summary>
        /// 截至日期
        /// </summary>
        private string _endDate;
        [DataMember]
        public string endDate
        {
            get { return this._endDate; }
            set { this._endDate = value; }
        }

    }


    /// <summary>
    /// 会员充值统计数据获取结果对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetMemberRechargeDataResponse
    {
        /// <summary>
        /// 会员卡充值统计数据列表
        /// </summary>
        private List<MemberRechargeModel> _lstData;
        /// <summary>
        /// Holds MemberRechargeModel rows, and is null when the response was built or received
        /// without a list.
        /// </summary>
        [DataMember]
        public List<MemberRechargeModel> lstData
        {
            get { return this._lstData; }
            set { this._lstData = value; }
        }


    }



    /// <summary>
    /// 会员卡充值统计数据列表
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberRechargeModel
    {
        /// <summary>
        /// 会员类型
        /// </summary>
        private string memberType;
        [DataMember]
        public string MemberType
        {
            get { return this.memberType; }
            set { this.memberType = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        private int rechargeNum;
        /// <summary>
        /// An int, so a quantity above int.MaxValue cannot be represented, and it reads as 0 when
        /// the member is absent.
        /// </summary>
        [DataMember]
        public int RechargeNum
        {
            get { return this.rechargeNum; }
            set { this.rechargeNum = value; }
        }


        /// <summary>
        /// 充值实收
        /// </summary>
        private decimal realAmount;
        /// <summary>
        /// Received and gifted amounts are held separately and no member sums them, so a combined
        /// total must be computed by the reader.
        /// </summary>
        [DataMember]
        public decimal RealAmount
        {
            get { return this.realAmount; }
            set { this.realAmount = value; }
        }

        /// <summary>
        /// 充值赠送
        /// </summary>
        private decimal giftAmount;
        [DataMember]
        public decimal GiftAmount
        {
            get { return this.giftAmount; }
            set { this.giftAmount = value; }
        }

        /// <summary>
        /// 赠送比例
        /// </summary>
        private decimal giftRate;
        /// <summary>
        /// Set directly rather than computed from GiftAmount and RealAmount, so it can disagree
        /// with them if the producer calculates it differently.
        /// </summary>
        [DataMember]
        public decimal GiftRate
        {
            get { return this.giftRate; }
            set { this.giftRate = value; }
        }

    }

    #endregion

    #region GetMemberDiscountData

    /// <summary>
    /// 会员折扣统计数据获取请求对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetMemberDiscountDataRequest
    {
        /// <summary>
        /// 用户编码
        /// </summary>
        private string operatorCode;
        /// <summary>
        /// Discount requests reuse the same operator, branch, period-type and date members as the
        /// payment and recharge requests.
        /// </summary>
        [DataMember]
        public string OperatorCode
        {
            get { return this.operatorCode; }
            set { this.operatorCode = value; }
        }

        /// <summary>
        /// 营业部编码
        /// </summary>
        private string barnchNo;
        [DataMember]
        public string branchNo
        {
            get { return this.barnchNo; }
            set { this.barnchNo = value; }
        }

        /// <summary>
        /// 类型 1.按年 2.按月 3.按日
        /// </summary>
        private int _dataType;
        [DataMember]
        public int dataType
        {
            get { return this._dataType; }
            set { this._dataType = value; }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        private string _beginDate;
        /// <summary>
        /// Dates are text, as in the other requests. Begin and end are never compared, so this
        /// object accepts a reversed range.
        /// </summary>
        [DataMember]
        public string beginDate
        {
            get { return this._beginDate; }
            set { this._beginDate = value; }
        }

        /// <summary>
        /// 截至日期
        /// </summary>
        private string _endDate;
        [DataMember]
        public string endDate
        {
            get { return this._endDate; }
            set { this._endDate = value; }
        }

    }


    /// <summary>
    /// 会员折扣统计数据获取结果对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossGetMemberDiscountDataResponse
    {
        /// <summary>
        /// 会员卡折扣统计数据列表
        /// </summary>
        private List<MemberDiscountModel> _lstData;
        /// <summary>
        /// Null until assigned, otherwise one MemberDiscountModel per member type returned.
        /// </summary>
        [DataMember]
        public List<MemberDiscountModel> lstData
        {
            get { return this._lstData; }
            set { this._lstData = value; }
        }


    }



    /// <summary>
    /// 会员卡折扣统计数据列表
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberDiscountModel
    {
        /// <summary>
        /// 会员类型
        /// </summary>
        private string memberType;
        [DataMember]
        public string MemberType
        {
            get { return this.memberType; }
            set { this.memberType = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        private int orderNum;
        [DataMember]
        public int OrderNum
        {
            get { return this.orderNum; }
            set { this.orderNum = value; }
        }


        /// <summary>
        /// 原价
        /// </summary>
        private decimal originalPrice;
        /// <summary>
        /// OriginalPrice and DiscountAmount are stored side by side, and no member here computes
        /// the gap between them.
        /// </summary>
        [DataMember]
        public decimal OriginalPrice
        {
            get { return this.originalPrice; }
            set { this.originalPrice = value; }
        }

        /// <summary>
        /// 折后金额
        /// </summary>
        private decimal discountAmount;
        [DataMember]
        public decimal DiscountAmount
        {
            get { return this.discountAmount; }
            set { this.discountAmount = value; }
        }

        /// <summary>
        /// 折扣比例
        /// </summary>
        private decimal discountRate;
        /// <summary>
        /// Supplied by the producer rather than derived from OriginalPrice and DiscountAmount, so
        /// whoever fills it decides its scale, for example fraction or percentage.
        /// </summary>
        [DataMember]
        public decimal DiscountRate
        {
            get { return this.discountRate; }
            set { this.discountRate = value; }
        }

    }

    #endregion

    #endregion

  

}
