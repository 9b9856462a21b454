/*
 * Declares plain data classes, nested in Member_Yun, for member profiles, level types, finance and
 * points accounts, points and finance order queries, and inputs for points orders, password
 * change, offline registration, card binding, finance orders and refunds. Every class holds only
 * auto-properties and no logic. Numbers and flags default to zero, and strings, arrays and nested
 * objects default to null, until a caller sets them. The response classes derive from
 * ReVipDataInfo and add either one dataInfo object or a paged set of current, size, total and
 * records. Property names are lower camel case, so Json.NET's default settings bind them to keys
 * with the same spelling.
 */
using System.Collections.Generic;
using PosServer.Model;
using Newtonsoft.Json;

namespace PosServer.BLL
{
    public partial class Member_Yun
    {
        public partial class VipInfoDto
        {
            /// <summary>
            /// id and memberId are strings in this profile. FinanceAccountVO, ScoredAccountVO and
            /// MemberInfoParam use long for id or memberId, so moving a value between them needs a
            /// parse or ToString, and long.Parse throws on text that is not a number.
            /// </summary>
            public string facePlatform { get; set; }
            /// <summary>
            /// Whole number here, but decimal in MemberInfoParam. Copying MemberInfoParam.height
            /// into this needs an explicit cast that truncates toward zero, so 172.6 becomes 172.
            /// </summary>
            public int height { get; set; }
            public string hobby { get; set; }
            public string id { get; set; }
            /// <summary>
            /// Dates and times are strings throughout these classes, so nothing here parses or
            /// checks a format. Ordering two of them by string comparison only matches time order
            /// when both use the same zero-padded layout.
            /// </summary>
            public string issuedDate { get; set; }
            /// <summary>
            /// A level is described by levelId, levelNo and levelName together, and nothing here
            /// keeps them in agreement. Code that changes one has to set the other two itself.
            /// </summary>
            public long levelId { get; set; }
            public string levelName { get; set; }
            public string levelNo { get; set; }
            public string licensePlate { get; set; }
            /// <summary>
            /// int here and in RegVipOfflineParam and BindWXCardParam, but decimal in VipTypeVO.
            /// Assigning the decimal needs an explicit cast that drops the fraction, so 2.5 becomes
            /// 2.
            /// </summary>
            public int limitQuantity { get; set; }
            public string livePlace { get; set; }
            public int marriage { get; set; }
            public string memberAccount { get; set; }
            public string memberBirthday { get; set; }
            public int memberFee { get; set; }
            public string memberId { get; set; }
            public string memberMobile { get; set; }
            public string memberName { get; set; }
            public string memberPortrait { get; set; }
            /// <summary>
            /// memberSex, memberSource, memberStatus, marriage and profession are bare ints with no
            /// enum. Since 0 is the default, a property that was never set reads the same as an
            /// explicit code of 0.
            /// </summary>
            public int memberSex { get; set; }
            public int memberSource { get; set; }
            public int memberStatus { get; set; }
            public long merchantId { get; set; }
            public string nation { get; set; }
            public string operateDate { get; set; }
            public string operateId { get; set; }
            public long parentCardId { get; set; }
            public string parentCardNo { get; set; }
            public int profession { get; set; }
            public string recommendId { get; set; }
            public string registerPlace { get; set; }
            public string remark { get; set; }
            public string salaryLevel { get; set; }
            public string startDate { get; set; }
            public int status { get; set; }
            public string telephone { get; set; }
            public string tencentNo { get; set; }
            public string updatedBy { get; set; }
            public string updatedTime { get; set; }
            public string wechatNo { get; set; }
            public decimal weight { get; set; }
        }
        #region 账户接口
        /// <summary>
        /// Wraps a finance account and inherits whatever ReVipDataInfo declares. dataInfo stays
        /// null unless it is set, so readers should check it before dereferencing.
        /// </summary>
        public class ReFinanceAccountVO : ReVipDataInfo
        {
            public FinanceAccountVO dataInfo { get; set; }
        }
        public class FinanceAccountVO
        {
            public int accountCategory { get; set; }
            /// <summary>
            /// balance, consumeAmount, merchantId and the ids are long, while the petty, rebate and
            /// recharge figures below are decimal. A sum that mixes them converts the long to
            /// decimal implicitly, and storing a decimal back into balance needs an explicit cast
            /// that drops any fraction.
            /// </summary>
            public long balance { get; set; }
            public long branchId { get; set; }
            public string branchName { get; set; }
            public string branchNo { get; set; }
            public string cardFaceNo { get; set; }
            public string cardNo { get; set; }
            public long categoryId { get; set; }
            public long consumeAmount { get; set; }
            public int consumeQuantity { get; set; }
            public string createdBy { get; set; }
            public string createdTime { get; set; }
            /// <summary>
            /// deleted is a string here but an int in ScoredAccountVO and the order records. Code
            /// that treats both alike has to convert one form to the other.
            /// </summary>
            public string deleted { get; set; }
            public long id { get; set; }
            public string memberAccount { get; set; }
            public string memberCardNo { get; set; }
            public long memberId { get; set; }
            public long merchantId { get; set; }
            public decimal pettyAmount { get; set; }
            public decimal pettyBalance { get; set; }
            public decimal rebateAmount { get; set; }
            public decimal rebateBalance { get; set; }
            public decimal rechargeAmount { get; set; }
            public decimal rechargeBalance { get; set; }
            public string remark { get; set; }
            public string updatedBy { get; set; }
            public string updatedTime { get; set; }
        }
        #endregion

        #region 拟会员类型参数
        /// <summary>
        /// Wraps one member level type in dataInfo, which is null until set.
        /// </summary>
        public class ReVipTypeVO : ReVipDataInfo
        {
            public VipTypeVO dataInfo { get; set; }
        }
        public class VipTypeVO
        {
            /// <summary>
            /// null unless set. An empty array and null are different states, so check for null
            /// before reading Length.
            /// </summary>
            public string[] applyBranchNoList { get; set; }
            public int applyFlag { get; set; }
            public string description { get; set; }
            public int effectiveDays { get; set; }
            public string effectiveStartDate { get; set; }
            public int effectiveWay { get; set; }
            public int financeAbility { get; set; }
            public int financeItemAbility { get; set; }
            public string levelNo { get; set; }
            public string levelName { get; set; }
            public decimal levelQuota { get; set; }
            public decimal limitQuantity { get; set; }
            /// <summary>
            /// merchantId is an int here and in ScoredAccountVO, but a long elsewhere. Copying a
            /// long merchantId in needs an explicit (int) cast, and in the default unchecked
            /// context a value above 2,147,483,647 wraps to a negative number without an error.
            /// </summary>
            public int merchantId { get; set; }
            public decimal preferentialDiscount { get; set; }
            public string preferentialItem { get; set; }
            public int preferentialRange { get; set; }
            public int preferentialWay { get; set; }
            public string remark { get; set; }
            public int scoredAbility { get; set; }
            public int scoredPay { get; set; }
            public int status { get; set; }
        }
        #endregion

        #region 积分账户接口
        /// <summary>
        /// Wraps one points account in dataInfo, which is null until set.
        /// </summary>
        public class ReScoredAccountVO : ReVipDataInfo
        {
            public ScoredAccountVO dataInfo { get; set; }
        }
        public class ScoredAccountVO
        {
            /// <summary>
            /// accruedScore, haveUsedScore and surplusScore are stored side by side with no rule
            /// linking them. A relation such as surplus equalling accrued minus used is not
            /// computed or checked here.
            /// </summary>
            public decimal accruedScore { get; set; }
            public int branchId { get; set; }
            public string branchName { get; set; }
            public string branchNo { get; set; }
            public string cardFaceNo { get; set; }
            public string cardNo { get; set; }
            public int consumeQuantity { get; set; }
            public string createdBy { get; set; }
            public string createdTime { get; set; }
            public int deleted { get; set; }
            public decimal haveUsedScore { get; set; }
            public long id { get; set; }
            public string memberAccount { get; set; }
            public string memberCardNo { get; set; }
            public long memberId { get; set; }
            public int merchantId { get; set; }
            public string remark { get; set; }
            public decimal surplusScore { get; set; }
            public string updatedBy { get; set; }
            public string updatedTime { get; set; }
        }
        #endregion

        #region 积分明细
        /// <summary>
        /// Filter and paging input for a points-detail query. levelId, operateSubType and
        /// operateType are nullable, so leaving them null is distinct from sending 0. merchantId
        /// and the paging ints are not nullable, so they always carry a value, 0 if never set.
        /// </summary>
        public class ScoredOrderQueryRequest
        {
            public string branchNo { get; set; }
            public string cardNo { get; set; }
            public string columnListSql { get; set; }
            public string endDate { get; set; }
            public string keyword { get; set; }
            public long? levelId { get; set; }
            /// <summary>
            /// Holds several level ids, separate from the single levelId above; both can be set at
            /// once, and neither is cleared when the other changes.
            /// </summary>
            public long[] levelIdList { get; set; }
            public long merchantId { get; set; }
            public string operateOrderNo { get; set; }
            public int? operateSubType { get; set; }
            public int? operateType { get; set; }
            /// <summary>
            /// The @ only escapes the C# keyword. The property's real name is operator, and that is
            /// the name reflection and Json.NET see.
            /// </summary>
            public string @operator { get; set; }
            /// <summary>
            /// pageNum, pageSize and startRow are stored separately, and no property derives one
            /// from the others. A caller that moves to another page has to update every one it
            /// relies on.
            /// </summary>
            public int pageNum { get; set; }
            public int pageSize { get; set; }
            public string sortListSql { get; set; }
            public string startDate { get; set; }
            public int startRow { get; set; }
        }

        /// <summary>
        /// Paged points-order result. current, size and total are plain ints. records is null
        /// unless set, so check it before iterating or reading Count.
        /// </summary>
        public class ReScoredOrderQueryVO : ReVipDataInfo
        {
            public int current { get; set; }
            public List<ScoredOrderQueryVO> records { get; set; }
            public int size { get; set; }
            public int total { get; set; }
        }
        public class ScoredOrderQueryVO
        {
            public long accountId { get; set; }
            /// <summary>
            /// amount is a long, but scored is a decimal, so a fractional score can only be carried
            /// in scored.
            /// </summary>
            public long amount { get; set; }
            public long branchId { get; set; }
            public string branchName { get; set; }
            public string branchNo { get; set; }
            public string cardNo { get; set; }
            public string createdBy { get; set; }
            public string createdTime { get; set; }
            public int deleted { get; set; }
            public string description { get; set; }
            public long id { get; set; }
            public long levelId { get; set; }
            public string levelName { get; set; }
            public string levelNo { get; set; }
            public long merchantId { get; set; }
            public string operateId { get; set; }
            public string operateOrderNo { get; set; }
            public int operateSubType { get; set; }
            public string operateTime { get; set; }
            public int operateType { get; set; }
            /// <summary>
            /// A refund is linked to its order both by refundOrderId and by refundOrderNo. Nothing
            /// here checks that the two point to the same order.
            /// </summary>
            public long refundOrderId { get; set; }
            public string refundOrderNo { get; set; }
            public string remark { get; set; }
            public long ruleId { get; set; }
            public long ruleSnapId { get; set; }
            public decimal scored { get; set; }
            public int status { get; set; }
            public string updatedBy { get; set; }
            public string updatedTime { get; set; }
        }
        #endregion

        #region 会员财务订单查询
        /// <summary>
        /// Same paged shape as ReScoredOrderQueryVO, with finance order rows instead. records may
        /// be null.
        /// </summary>
        public class ReFinanceOrderQueryVO : ReVipDataInfo
        {
            public int current { get; set; }
            public List<FinanceOrderQueryVO> records { get; set; }
            public int size { get; set; }
            public int total { get; set; }
        }
        public class FinanceOrderQueryVO
        {
            public long accountId { get; set; }
            /// <summary>
            /// The money fields in these rows are long, while FinanceAccountVO keeps pettyAmount
            /// and rebateAmount as decimal. Copying from the account into a row needs an explicit
            /// cast that truncates, so 12.9 becomes 12.
            /// </summary>
            public long amount { get; set; }
            public long balance { get; set; }
            public long branchId { get; set; }
            public string branchName { get; set; }
            public string branchNo { get; set; }
            public string cardNo { get; set; }
            public string createdBy { get; set; }
            public string createdTime { get; set; }
            public int deleted { get; set; }
            public string description { get; set; }
            public long id { get; set; }
            public long levelId { get; set; }
            public string levelName { get; set; }
            public string levelNo { get; set; }
            public long merchantId { get; set; }
            public string operateId { get; set; }
            public string operateOrderNo { get; set; }
            public int operateSubType { get; set; }
            public string operateTime { get; set; }
            public int operateType { get; set; }
            public int payWay { get; set; }
            public long pettyAmount { get; set; }
            public long realAmount { get; set; }
            public long rebateAmount { get; set; }
            /// <summary>
            /// rebateScore is the only decimal in the row, so a fractional value survives here but
            /// not in the long amount fields.
            /// </summary>
            public decimal rebateScore { get; set; }
            public long refundOrderId { get; set; }
            public string refundOrderNo { get; set; }
            public string remark { get; set; }
            public long ruleId { get; set; }
            public long ruleSnapId { get; set; }
            public int status { get; set; }
            public string updatedBy { get; set; }
            public string updatedTime { get; set; }
        }
        #endregion

        #region 积分订单
        /// <summary>
        /// Input for creating a points order. operateType is nullable but operateSubType and status
        /// are not. Under Json.NET's default settings, a JSON null for a non-nullable int makes
        /// deserialization throw, while a null operateType is accepted.
        /// </summary>
        public class ScoredOrderAddRequest
        {
            public string branchNo { get; set; }
            public string cardNo { get; set; }
            public string description { get; set; }
            /// <summary>
            /// An int used as a flag. Like the other ints in this class, it is 0 unless set.
            /// </summary>
            public int limitQuantityFlag { get; set; }
            public long merchantId { get; set; }
            public string operateBy { get; set; }
            public string operateOrderNo { get; set; }
            public int operateSubType { get; set; }
            public int? operateType { get; set; }
            public string operateTime { get; set; }
            public string remark { get; set; }
            public decimal scored { get; set; }
            public int status { get; set; }
        }
        #endregion

        #region 密码
        /// <summary>
        /// Both passwords are plain strings kept exactly as the caller sets them. The class neither
        /// compares nor transforms them.
        /// </summary>
        public class CardUpdatePwdRequest
        {
            public string cardNo { get; set; }
            public long merchantId { get; set; }
            public string newPassword { get; set; }
            public string oldPassword { get; set; }
            public string @operator { get; set; }
        }
        #endregion

        #region 线下注册
        /// <summary>
        /// Input for offline member registration. accountBalance and realAmount are long, while
        /// accountScore is decimal, so only the score can carry a fraction.
        /// </summary>
        public class RegVipOfflineParam
        {
            public long accountBalance { get; set; }
            public decimal accountScore { get; set; }
            /// <summary>
            /// allowEdit and birthFlag are ints with no enum, so 0 is both the default and a
            /// possible setting.
            /// </summary>
            public int allowEdit { get; set; }
            public int birthFlag { get; set; }
            public long branchId { get; set; }
            public string branchName { get; set; }
            public string branchNo { get; set; }
            public string cardFaceNo { get; set; }
            public string cardNo { get; set; }
            public string endDate { get; set; }
            public string faceId { get; set; }
            public string facePlatform { get; set; }
            public long id { get; set; }
            public long levelId { get; set; }
            public string levelNo { get; set; }
            public string levelName { get; set; }
            public int limitQuantity { get; set; }
            public string memberAccount { get; set; }
            public string memberBirthday { get; set; }
            public long memberId { get; set; }
            public string memberMobile { get; set; }
            public string memberName { get; set; }
            public int memberSex { get; set; }
            public long merchantId { get; set; }
            public string @operator { get; set; }
            public string password { get; set; }
            public long realAmount { get; set; }
            public string remark { get; set; }
            public string startDate { get; set; }
            public int status { get; set; }

            /// <summary>
            /// A nested object that stays null unless assigned. Its own appAccount string property
            /// shares this name, so the account string is reached through the full path
            /// regParam.appAccount.appAccount.
            /// </summary>
            public WXAppAccountALL appAccount { get; set; }
        }
        public class WXAppAccountALL
        {
            public string appAccount { get; set; }
            public string appCode { get; set; }
            public string appName { get; set; }
            public long merchantId { get; set; }
            public string nickName { get; set; }
            public string portrait { get; set; }
        }
        #endregion

        #region 删除csrm_vip绑定资料
        /// <summary>
        /// Repeats the fields of WXAppAccountALL and adds memberAccount, memberCardNo and
        /// updatedBy. The two classes do not inherit from each other, so converting one to the
        /// other means copying each field by hand.
        /// </summary>
        public class WXAppVipALL
        {
            public string appAccount { get; set; }
            public string appCode { get; set; }
            public string appName { get; set; }
            public string memberAccount { get; set; }
            public string memberCardNo { get; set; }
            public long merchantId { get; set; }
            public string nickName { get; set; }
            public string portrait { get; set; }
            public string updatedBy { get; set; }
        }
        #endregion

        #region 实体卡账户信息
        /// <summary>
        /// Only a card number and a merchant id; every other lookup detail has to come from
        /// elsewhere.
        /// </summary>
        public class WXAppVipInfoRq
        {
            public string cardNo { get; set; }
            public long merchantId { get; set; }
        }
        #endregion

        #region 绑定实体卡
        /// <summary>
        /// Input for binding a card. bindRealCard is an int flag with 0 as its default. password
        /// and salt are held as plain strings and not changed by this class.
        /// </summary>
        public class BindWXCardParam
        {
            public int bindRealCard { get; set; }
            public long branchId { get; set; }
            public string branchNo { get; set; }
            public string branchName { get; set; }
            public string cardFaceNo { get; set; }
            public string cardNo { get; set; }
            public string endDate { get; set; }
            public long id { get; set; }
            public long levelId { get; set; }
            public string levelNo { get; set; }
            public string levelName { get; set; }
            public int limitQuantity { get; set; }
            public string memberAccount { get; set; }
            public int memberFee { get; set; }
            public long memberId { get; set; }
            public string memberMobile { get; set; }
            public int memberSource { get; set; }
            public long merchantId { get; set; }
            public string operateDate { get; set; }
            public string operateId { get; set; }
            public long parentCardId { get; set; }
            public string parentCardNo { get; set; }
            public string password { get; set; }
            public string recommendId { get; set; }
            public string remark { get; set; }
            public string salt { get; set; }
            public string startDate { get; set; }
            public int status { get; set; }
        }
        #endregion
        #region 财务订单

        /// <summary>
        /// Input for a finance order. amount and the recharge, petty and rebate parts are separate
        /// longs, and no property checks that they add up. For example, an amount of 100 with parts
        /// 60, 30 and 0 is stored exactly as given.
        /// </summary>
        public class FinanceOrderAddParam
        {
            public long amount { get; set; }
            public string branchNo { get; set; }
            public string cardNo { get; set; }
            public string description { get; set; }
            public int limitQuantityFlag { get; set; }
            public long merchantId { get; set; }
            public string operateBy { get; set; }
            /// <summary>
            /// Both operateBy and operateId describe the operator, and nothing here keeps them
            /// consistent.
            /// </summary>
            public string operateId { get; set; }
            public string operateOrderNo { get; set; }
            public int operateSubType { get; set; }
            public string operateTime { get; set; }
            public int operateType { get; set; }
            public int payWay { get; set; }
            public long pettyAmount { get; set; }
            public long rebateAmount { get; set; }
            public long rechargeAmount { get; set; }
            public int status { get; set; }
        }
        #endregion
        #region 退款

        /// <summary>
        /// Refund input. operateOrderNo and refundOrderNo are separate strings, so code that fills
        /// one has to fill the other itself. The amount fields follow the same unchecked split as
        /// FinanceOrderAddParam.
        /// </summary>
        public class FinanceOrderRefundParam
        {
            public long amount { get; set; }
            public string branchNo { get; set; }
            public string cardNo { get; set; }
            public string description { get; set; }
            public long levelId { get; set; }
            public long merchantId { get; set; }
            public string operateOrderNo { get; set; }
            public int operateSubType { get; set; }
            public int operateType { get; set; }
            /// <summary>
            /// As elsewhere, @ only escapes the keyword, and the property is named operator.
            /// </summary>
            public string @operator { get; set; }
            public long pettyAmount { get; set; }
            public long rebateAmount { get; set; }
            public long rechargeAmount { get; set; }
            public string refundOrderNo { get; set; }
        }
        #endregion
        /// <summary>
        /// 会员信息
        /// </summary>
        public class MemberInfoParam
        {
            /// <summary>
            /// birthFlag, birthUpdated, featureFlag, certType, marriage and profession are ints
            /// with no enum, so an unset value reads as 0.
            /// </summary>
            public int birthFlag { get; set; }
            public string birthPlace { get; set; }
            public int birthUpdated { get; set; }
            public string bloodType { get; set; }
            public string certNo { get; set; }
            public int certType { get; set; }
            public string company { get; set; }
            public string companyTel { get; set; }
            public string degree { get; set; }
            public string duty { get; set; }
            public string email { get; set; }
            public string facePlatform { get; set; }
            public int featureFlag { get; set; }
            /// <summary>
            /// height and weight are both decimal here, while VipInfoDto keeps height as an int.
            /// Copying this height into VipInfoDto truncates any fraction.
            /// </summary>
            public decimal height { get; set; }
            public string hobby { get; set; }
            /// <summary>
            /// id is a long here but a string in VipInfoDto. Converting between them needs ToString
            /// or a parse, and the parse throws on text that is not a number.
            /// </summary>
            public long id { get; set; }
            public string licensePlate { get; set; }
            public string livePlace { get; set; }
            public int marriage { get; set; }
            public string memberAccount { get; set; }
            public string memberBirthday { get; set; }
            public string memberMobile { get; set; }
            public string memberName { get; set; }
            public string memberPortrait { get; set; }
            public int memberSex { get; set; }
            public int memberStatus { get; set; }
            public long merchantId { get; set; }
            public string nation { get; set; }
            public int profession { get; set; }
            public string registerPlace { get; set; }
            public string remark { get; set; }
            public string salaryLevel { get; set; }
            public string telephone { get; set; }
            public string tencentNo { get; set; }
            public string updatedBy { get; set; }
            public string wechatNo { get; set; }
            public decimal weight { get; set; }
        }

    }
}
