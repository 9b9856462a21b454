using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    #region 提取佣金
    /// <summary>
    /// 提取佣金请求数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionCashIncomeRequest
    {
        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string cardid { get; set; }
        /// <summary>
        /// 提现金额
        /// </summary>
        [DataMember]
        public string amount { get; set; }
    }

    /// <summary>
    /// 提取佣金返回数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionCashIncomResponse
    {
        /// <summary>
        /// 返回码
        /// </summary>
        [DataMember]
        public string retval { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        [DataMember]
        public string retmessing { get; set; }
    }
    #endregion

    #region 我的资产
    /// <summary>
    /// 我的资产请求数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionIncomeQueryRequest
    {
        /// <summary>
        /// Card whose commission balances are asked for.
        /// </summary>
        [DataMember]
        public string cardid { get; set; }
    }

    /// <summary>
    /// 我的资产返回数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionIncomeQueryResponse
    {
        /// <summary>
        /// 累计贡献
        /// </summary>
        [DataMember]
        public string commission { get; set; }
        /// <summary>
        /// 已结算佣金
        /// </summary>
        [DataMember]
        public string settlement { get; set; }
        /// <summary>
        /// 可提佣金
        /// </summary>
        [DataMember]
        public string income { get; set; }
    }
    #endregion

    #region 我的级别_佣金规则
    /// <summary>
    /// 我的级别请求数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionIncomeLevelQueryRequest
    {
        /// <summary>
        /// Card whose level and parent card are asked for.
        /// </summary>
        [DataMember]
        public string cardid { get; set; }
    }

    /// <summary>
    /// 我的级别返回数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionIncomeLevelQueryResponse
    {
        /// <summary>
        /// 分销级别
        /// </summary>
        [DataMember]
        public string level { get; set; }
        /// <summary>
        /// 佣金比例
        /// </summary>
        [DataMember]
        public decimal proportion { get; set; }
        /// <summary>
        /// 会员卡
        /// </summary>
        [DataMember]
        public string cardid { get; set; }
        /// <summary>
        /// 上级会员卡
        /// </summary>
        [DataMember]
        public string highercardid { get; set; }
    }
    #endregion

    #region 提取记录
    /// <summary>
    /// 提取记录请求数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionIncomeRecordQueryRequest
    {
        /// <summary>
        /// Card whose payout records are listed.
        /// </summary>
        [DataMember]
        public string cardid { get; set; }
        /// <summary>
        /// Start of the range, sent as a string. The receiver does the parsing and checks the
        /// format.
        /// </summary>
        [DataMember]
        public string starttime { get; set; }
        /// <summary>
        /// End of the range, in the same string form as starttime.
        /// </summary>
        [DataMember]
        public string endtime { get; set; }
        /// <summary>
        /// Page number. If it is left out, it arrives as 0.
        /// </summary>
        [DataMember]
        public int pageindex { get; set; }
        /// <summary>
        /// Page size. It also defaults to 0 when it is left out.
        /// </summary>
        [DataMember]
        public int pagesize { get; set; }
    }

    /// <summary>
    /// 提取记录返回数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionIncomeRecordQueryResponse
    {
        /// <summary>
        /// Total record count, used for paging over lstData.
        /// </summary>
        [DataMember]
        public int total { get; set; }
        /// <summary>
        /// Total amount paid out, as a decimal. Amounts in IncomeRecord are strings.
        /// </summary>
        [DataMember]
        public decimal totalamount { get; set; }
        /// <summary>
        /// Payout records of the current page. It may be null when there are no rows.
        /// </summary>
        [DataMember]
        public List<IncomeRecord> lstData { get; set; }
    }

    /// <summary>
    /// 提取记录实体
    /// </summary>
    [DataContract]
    [Serializable]
    public class IncomeRecord
    {
        /// <summary>
        /// 提现金额
        /// </summary>
        [DataMember]
        public string cash_amount { get; set; }
        /// <summary>
        /// 提现时间
        /// </summary>
        [DataMember]
        public string cash_time{get;set;}
    }
    #endregion

    #region 团队信息
    /// <summary>
    /// 团队信息请求数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionMyTeamQueryRequest
    {
        /// <summary>
        /// Card whose team members are listed.
        /// </summary>
        [DataMember]
        public string cardid { get; set; }
        /// <summary>
        /// Page number. It is 0 when it is left out.
        /// </summary>
        [DataMember]
        public int pageindex { get; set; }
        /// <summary>
        /// Page size. It is 0 when it is left out.
        /// </summary>
        [DataMember]
        public int pagesize { get; set; }
    }

    /// <summary>
    /// 团队信息返回数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionMyTeamQueryResponse
    {
        /// <summary>
        /// 记录数
        /// </summary>
        [DataMember]
        public int total { get; set; }
        /// <summary>
        /// 有效会员数
        /// </summary>
        [DataMember]
        public string totalnum { get; set; }
        /// <summary>
        /// 今日新增会员
        /// </summary>
        [DataMember]
        public string todaynum { get; set; }
        /// <summary>
        /// 本月新增会员
        /// </summary>
        [DataMember]
        public string monthnum { get; set; }
        /// <summary>
        /// 团队成员详情
        /// </summary>
        [DataMember]
        public List<DistributionMyTeam> lstData { get; set; }
    }

    /// <summary>
    /// 我的团队实体
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionMyTeam
    {
        /// <summary>
        /// 手机号
        /// </summary>
        [DataMember]
        public string mobile { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string cardid { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        [DataMember]
        public string addtime{get;set;}
    }
    #endregion

    #region 我的订单
    /// <summary>
    /// 我的订单请求数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionOrderQueryRequest
    {
        /// <summary>
        /// Card whose referral orders are listed.
        /// </summary>
        [DataMember]
        public string cardid { get; set; }
        /// <summary>
        /// Page number. It is 0 when it is left out.
        /// </summary>
        [DataMember]
        public int pageindex { get; set; }
        /// <summary>
        /// Page size. It is 0 when it is left out.
        /// </summary>
        [DataMember]
        public int pagesize { get; set; }
        /// <summary>
        /// 订单状态0未支付1已支付
        /// </summary>
        [DataMember]
        public string status { get; set; }
    }

    /// <summary>
    /// 我的订单返回数据
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionOrderQueryResponse
    {
        /// <summary>
        /// 记录数
        /// </summary>
        [DataMember]
        public int total { get; set; }
        /// <summary>
        /// Orders of the current page, each with its line details.
        /// </summary>
        [DataMember]
        public List<DistributionOrder> lstData { get; set; }
    }

    /// <summary>
    /// 订单实体
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionOrder
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [DataMember]
        public string orderno { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        [DataMember]
        public string branchno { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string cardid { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        [DataMember]
        public string pay_amount { get; set; }
        /// <summary>
        /// 佣金
        /// </summary>
        [DataMember]
        public string royalty_amount { get; set; }
        /// <summary>
        /// 订单状态0未支付1已支付
        /// </summary>
        [DataMember]
        public string state { get; set; }
        /// <summary>
        /// 支付时间
        /// </summary>
        [DataMember]
        public string pay_time { get; set; }
        /// <summary>
        /// 结算时间
        /// </summary>
        [DataMember]
        public string settlement_time { get; set; }
        /// <summary>
        /// 提取时间
        /// </summary>
        [DataMember]
        public string cash_time { get; set; }
        /// <summary>
        /// 订单详情
        /// </summary>
        [DataMember]
        public List<DistributionOrderDetail> details { get; set; }
    }

    /// <summary>
    /// 订单详情实体
    /// </summary>
    [DataContract]
    [Serializable]
    public class DistributionOrderDetail
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [DataMember]
        public string orderno { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        [DataMember]
        public string branchno { get; set; }
        /// <summary>
        /// 商品编号
        /// </summary>
        [DataMember]
        public string item_no { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [DataMember]
        public string item_name { get; set; }
        /// <summary>
        /// 会员原价
        /// </summary>
        [DataMember]
        public string item_price { get; set; }
        /// <summary>
        /// 实际销售会员价
        /// </summary>
        [DataMember]
        public string sale_price { get; set; }
        /// <summary>
        /// 销售数量
        /// </summary>
        [DataMember]
        public int count { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        [DataMember]
        public string item_specs{get;set;}
    }
    #endregion

}
