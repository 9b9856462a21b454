/*
 * Holds the data shapes for WeChat template messages and has no behaviour beyond constructors that
 * preset text. Mini-program messages are built from keyword slots of TempleteItemData, and each
 * ForQueue class bundles one such typed body with app credentials, the target openid and a form id
 * in a single object. Official-account messages use WxGhTempleteItem slots named first, keywordN
 * and remark; their constructors fill first and remark with fixed text, and only some also create
 * empty keyword items. WxGhTempleteMessageQueueModel carries the message body as a JSON string in
 * content rather than as a typed template object, so its own shape does not change with the
 * template being sent.
 */
using System;

namespace MelveTra.TempleteMessage
{
    /// <summary>
    /// 小程序formId
    /// </summary>
    public class FormIdModel
    {
        /// <summary>
        /// 用户openid
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        /// 需要发送的formid
        /// </summary>
        public string fromid { get; set; }
        /// <summary>
        /// 这个formid被使用的次数，当该值超过10时删除该记录
        /// </summary>
        public int user_times { get; set; }
        /// <summary>
        /// formid有效日期，表提交时间后7天 （即：用户提交时间超过7天的formid无法再用于下发模板消息）
        /// </summary>
        public DateTime expire_date { get; set; }
    }
    /// <summary>
    /// 支付成功通知小程序模板
    /// </summary>
    public class PaySuccessTemplete
    {
        /// <summary>
        /// 会员卡余额变动（保留两位小数）
        /// </summary>
        public TempleteItemData keyword1 { get; set; }
        /// <summary>
        /// 变动原因
        /// </summary>
        public TempleteItemData keyword2 { get; set; }
        /// <summary>
        /// 变动后余额（保留两位小数）
        /// </summary>
        public TempleteItemData keyword3 { get; set; }
        /// <summary>
        /// 支付门店
        /// </summary>
        public TempleteItemData keyword4 { get; set; }
        /// <summary>
        /// 支付时间
        /// </summary>
        public TempleteItemData keyword5 { get; set; }
        /// <summary>
        /// 小票号
        /// </summary>
        public TempleteItemData keyword6 { get; set; }
    }

    /// <summary>
    /// 支付成功模板
    /// </summary>
    public class PaySuccessTempleteForQueue
    {
        /// <summary>
        /// The same six identity fields appear in the same order in
        /// RechargeSuccessTempleteForQueue; only the type of templet_context differs between the
        /// two wrappers.
        /// </summary>
        public string appid { get; set; }
        /// <summary>
        /// Kept next to appid so the queued item carries the authorizer credentials together with
        /// the message it belongs to.
        /// </summary>
        public string authorizer_refresh_token { get; set; }
        public string templete_id { get; set; }
        public string shopid { get; set; }
        public string openid { get; set; }
        /// <summary>
        /// Holds only the form id string; FormIdModel stores the same id under the name fromid,
        /// together with its use count and expiry, and none of those limits are checked by this
        /// class.
        /// </summary>
        public string formid { get; set; }
        /// <summary>
        /// Typed body of the message; PaySuccessTemplete has no constructor, so all six keyword
        /// slots are null until the caller assigns a TempleteItemData to each.
        /// </summary>
        public PaySuccessTemplete templet_context { get; set; }
    }

    /// <summary>
    /// 小程序充值通知
    /// </summary>
    public class RechargeSuccessTemplete
    {
        /// <summary>
        /// 充值说明
        /// </summary>
        public TempleteItemData keyword1 { get; set; }
        /// <summary>
        /// 充值方式
        /// </summary>
        public TempleteItemData keyword2 { get; set; }
        /// <summary>
        /// 充值金额（保留两位小数）
        /// </summary>
        public TempleteItemData keyword3 { get; set; }
        /// <summary>
        /// 充值时间
        /// </summary>
        public TempleteItemData keyword4 { get; set; }
        /// <summary>
        /// 充值门店
        /// </summary>
        public TempleteItemData keyword5 { get; set; }
        /// <summary>
        /// 帐号余额（保留两位小数）
        /// </summary>
        public TempleteItemData keyword6 { get; set; }
        /// <summary>
        /// 小票号
        /// </summary>
        public TempleteItemData keyword7 { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public TempleteItemData keyword8 { get; set; }
    }
    /// <summary>
    /// 充值成功模板
    /// </summary>
    public class RechargeSuccessTempleteForQueue
    {
        /// <summary>
        /// Same identity fields as PaySuccessTempleteForQueue; code that fills one wrapper from
        /// shop and user data can fill this one the same way.
        /// </summary>
        public string appid { get; set; }
        public string authorizer_refresh_token { get; set; }
        public string templete_id { get; set; }
        public string shopid { get; set; }
        public string openid { get; set; }
        public string formid { get; set; }
        /// <summary>
        /// RechargeSuccessTemplete also has no constructor, so its eight keyword slots start null
        /// and each must be assigned before its value can be read.
        /// </summary>
        public RechargeSuccessTemplete templet_context { get; set; }
    }


    /// <summary>
    /// Single slot of a mini-program template. It has the same two properties as WxGhTempleteItem
    /// but is a separate type, so an item cannot be moved between a mini-program template and an
    /// official-account template without copying its fields.
    /// </summary>
    public class TempleteItemData
    {
        /// <summary>
        /// A string, so amounts arrive already formatted; nothing here rounds the two-decimal
        /// amounts that the template comments describe.
        /// </summary>
        public string value { get; set; }
        public string color { get; set; }
    }

    /// <summary>
    /// Official-account recharge template whose constructor creates only first and remark; keyword1
    /// to keyword4 stay null until assigned, unlike the WxGhOffline classes, which start every
    /// keyword as an empty-string item.
    /// </summary>
    public class WxghChargeFeeTemplete
    {
        public WxghChargeFeeTemplete()
        {
            // first and remark are fixed here, so every message built from this class opens and
            // closes with the same text unless the caller replaces those items.
            first = new WxGhTempleteItem() { value = "恭喜您充值成功！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
        }
        /// <summary>
        /// 首头
        /// </summary>
        public WxGhTempleteItem first { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public WxGhTempleteItem keyword1 { get; set; }
        /// <summary>
        /// 充值类型
        /// </summary>
        public WxGhTempleteItem keyword2 { get; set; }
        /// <summary>
        /// 充值金额
        /// </summary>
        public WxGhTempleteItem keyword3 { get; set; }
        /// <summary>
        /// 充值时间
        /// </summary>
        public WxGhTempleteItem keyword4 { get; set; }
        /// <summary>
        /// 结尾
        /// </summary>
        public WxGhTempleteItem remark { get; set; }

    }


    /// <summary>
    /// Official-account template with five keyword slots. The constructor gives each slot its own
    /// item holding an empty string, so a caller can write keywordN.value directly without creating
    /// the item first.
    /// </summary>
    public class WxGhOfflineAppointmentSuccessTemplete
    {
        public WxGhOfflineAppointmentSuccessTemplete()
        {
            first = new WxGhTempleteItem() { value = "尊敬的客户，您已成功预约！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            // The empty-string items keep every slot non-null: a keyword the caller never fills
            // still has a value of empty text rather than a null item.
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
            keyword4 = new WxGhTempleteItem() { value = "" };
            keyword5 = new WxGhTempleteItem() { value = "" };
        }

        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem keyword5 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Three keyword slots, each preset to its own empty item, with first and remark fixed by the
    /// constructor.
    /// </summary>
    public class WxGhOfflineCouponPushTemplete
    {
        public WxGhOfflineCouponPushTemplete()
        {
            first = new WxGhTempleteItem() { value = "你好，你已报名成功。！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
        }

        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// remark here is a thank-you line rather than the view-details prompt that most of these
    /// templates use.
    /// </summary>
    public class WxGhOfflineDepositAcceptanceReminderTemplete
    {
        public WxGhOfflineDepositAcceptanceReminderTemplete()
        {
            first = new WxGhTempleteItem() { value = "您的寄存已经受理，正等候确认。" };
            remark = new WxGhTempleteItem() { value = "感谢你的使用。" };
            // The keyword items start empty, so any slot the caller skips holds empty text instead
            // of null.
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
        }

        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Only two keyword slots; both start as empty items beside the preset first and remark.
    /// </summary>
    public class WxGhOfflineInvalidReminderTemplete
    {
        public WxGhOfflineInvalidReminderTemplete()
        {
            first = new WxGhTempleteItem() { value = "你好，你的预约已作废！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
        }
        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Two keyword slots, preset like WxGhOfflineInvalidReminderTemplete, with a different heading
    /// in first.
    /// </summary>
    public class WxGhOfflineMemberActivateTemplete
    {
        public WxGhOfflineMemberActivateTemplete()
        {
            first = new WxGhTempleteItem() { value = "你好，您的会员资格已经激活！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
        }
        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Shares its first text with WxghChargeFeeTemplete, but presets three empty keywords where
    /// that class leaves four keywords null, so the two are not interchangeable when a sender fills
    /// slots by name.
    /// </summary>
    public class WxGhOfflineMemberChargeTemplete
    {
        public WxGhOfflineMemberChargeTemplete()
        {
            first = new WxGhTempleteItem() { value = "恭喜您充值成功！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
        }
        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Four keyword slots, all created empty by the constructor.
    /// </summary>
    public class WxGhOfflineMemberChargeTimesCountTemplete
    {
        public WxGhOfflineMemberChargeTimesCountTemplete()
        {
            first = new WxGhTempleteItem() { value = "你好，你已充次成功。！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
            keyword4 = new WxGhTempleteItem() { value = "" };
        }
        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Five keyword slots with a thank-you remark; WxGhOfflineMemberConsumeTemplete has the same
    /// five slots but a different first and remark.
    /// </summary>
    public class WxGhOfflineMemberConsumeSuccessNoticeTemplete
    {
        public WxGhOfflineMemberConsumeSuccessNoticeTemplete()
        {
            first = new WxGhTempleteItem() { value = "尊敬的会员，你的消费情况如下" };
            remark = new WxGhTempleteItem() { value = "感谢你的使用。" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
            keyword4 = new WxGhTempleteItem() { value = "" };
            keyword5 = new WxGhTempleteItem() { value = "" };
        }

        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem keyword5 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Five keyword slots; unlike the consume-notice template above, remark is the view-details
    /// prompt.
    /// </summary>
    public class WxGhOfflineMemberConsumeTemplete
    {
        public WxGhOfflineMemberConsumeTemplete()
        {
            first = new WxGhTempleteItem() { value = "你好，您已消费成功。！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
            keyword4 = new WxGhTempleteItem() { value = "" };
            keyword5 = new WxGhTempleteItem() { value = "" };
        }

        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem keyword5 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Four keyword slots, each preset to an empty item.
    /// </summary>
    public class WxGhOfflineMemberNewOrderTemplete
    {
        public WxGhOfflineMemberNewOrderTemplete()
        {
            first = new WxGhTempleteItem() { value = "你好，已收到新订单！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
            keyword4 = new WxGhTempleteItem() { value = "" };
        }
        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Three keyword slots; first is a fixed upgrade greeting and remark the view-details prompt.
    /// </summary>
    public class WxGhOfflineMemberRankChangeTemplete
    {
        public WxGhOfflineMemberRankChangeTemplete()
        {
            first = new WxGhTempleteItem() { value = "你好，恭喜您成功升级会员等级。。！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
        }
        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Four keyword slots, each created empty, with first and remark preset.
    /// </summary>
    public class WxGhOfflinePaySuccessTemplete
    {
        public WxGhOfflinePaySuccessTemplete()
        {
            first = new WxGhTempleteItem() { value = "恭喜您下单成功！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
            keyword4 = new WxGhTempleteItem() { value = "" };
        }
        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Four keyword slots and a thank-you remark, matching the remark used by the deposit and
    /// consume-notice templates.
    /// </summary>
    public class WxGhOfflinePickUpSuccessNoticeTemplete
    {
        public WxGhOfflinePickUpSuccessNoticeTemplete()
        {
            first = new WxGhTempleteItem() { value = "你好，本次取货成功！" };
            remark = new WxGhTempleteItem() { value = "感谢你的使用。" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
            keyword4 = new WxGhTempleteItem() { value = "" };
        }

        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Five keyword slots, all created empty by the constructor, beside the preset first and
    /// remark.
    /// </summary>
    public class WxGhOfflineScoreChangeTemplete
    {
        public WxGhOfflineScoreChangeTemplete()
        {
            first = new WxGhTempleteItem() { value = "恭喜您下单成功！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
            keyword4 = new WxGhTempleteItem() { value = "" };
            keyword5 = new WxGhTempleteItem() { value = "" };
        }

        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem keyword5 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// remark is preset to a fixed consultation line rather than the view-details prompt, and stays
    /// in every message built from this class unless the caller replaces it.
    /// </summary>
    public class WxGhOfflineScoreExChangeTemplete
    {
        public WxGhOfflineScoreExChangeTemplete()
        {
            first = new WxGhTempleteItem() { value = "恭喜您积分兑换成功！" };
            remark = new WxGhTempleteItem() { value = "如有疑问，敬请咨询0755-88888888！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
            keyword4 = new WxGhTempleteItem() { value = "" };
        }

        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// remark asks the user to submit material for the next stage instead of the view-details
    /// prompt; the three keyword slots start empty.
    /// </summary>
    public class WxGhOfflineServiceProgressReminderTemplete
    {
        public WxGhOfflineServiceProgressReminderTemplete()
        {
            first = new WxGhTempleteItem() { value = "亲爱的用户，您的服务状态发生变更！" };
            remark = new WxGhTempleteItem() { value = "请在后台当前状态下提交下一阶段资料！" };
            keyword1 = new WxGhTempleteItem() { value = "" };
            keyword2 = new WxGhTempleteItem() { value = "" };
            keyword3 = new WxGhTempleteItem() { value = "" };
        }

        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }
    /// <summary>
    /// Like WxghChargeFeeTemplete, only first and remark are created; keyword1 to keyword4 are null
    /// until the caller assigns new items.
    /// </summary>
    public class WxghOrderCompleteTemplete
    {
        public WxghOrderCompleteTemplete()
        {
            first = new WxGhTempleteItem() { value = "恭喜您下单成功！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
        }
        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem remark { get; set; }

    }
    /// <summary>
    /// Five keyword slots, none created by the constructor, so each is null until assigned.
    /// </summary>
    public class WxghScoreExchangeTemplete
    {
        public WxghScoreExchangeTemplete()
        {
            first = new WxGhTempleteItem() { value = "尊敬的会员，您的积分兑换成功！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
        }

        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem keyword5 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }

    /// <summary>
    /// Five keyword slots that start null, as in WxghScoreExchangeTemplete; only first and remark
    /// are preset.
    /// </summary>
    public class WxghSignUpTemplete
    {
        public WxghSignUpTemplete()
        {
            first = new WxGhTempleteItem() { value = "恭喜您报名成功！" };
            remark = new WxGhTempleteItem() { value = "点击查看详情！" };
        }
        public WxGhTempleteItem first { get; set; }
        public WxGhTempleteItem keyword1 { get; set; }
        public WxGhTempleteItem keyword2 { get; set; }
        public WxGhTempleteItem keyword3 { get; set; }
        public WxGhTempleteItem keyword4 { get; set; }
        public WxGhTempleteItem keyword5 { get; set; }
        public WxGhTempleteItem remark { get; set; }
    }

    /// <summary>
    /// Slot type used by every official-account template above. Each constructor creates a separate
    /// instance per slot, so setting a value on one template never changes another template's slot.
    /// </summary>
    public class WxGhTempleteItem
    {
        public WxGhTempleteItem() { }
        public string value { get; set; }
        /// <summary>
        /// Every preset item in this file sets only value and leaves color null, so a color appears
        /// only where a caller sets it on a slot.
        /// </summary>
        public string color { get; set; }
    }

    /// <summary>
    /// Queue item for one official-account message. Unlike the ForQueue classes, it names the
    /// template through templete_type and templete_id and holds the body as a JSON string in
    /// content rather than in a typed property.
    /// </summary>
    public class WxGhTempleteMessageQueueModel
    {
        public WxGhTempleteMessageQueueModel()
        {
            // wxapp_path starts with this page path, so an item that never sets it still carries
            // one; an object initializer runs after the constructor and replaces it when the
            // property is given.
            wxapp_path = "pages/location/ocation";
        }
        /// <summary>
        /// 微信公众号用户openid
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        /// 小程序店铺ID
        /// </summary>
        public string shopid { get; set; }
        /// <summary>
        /// 模板类型
        /// </summary>
        public string templete_type { get; set; }
        /// <summary>
        /// 模板消息id
        /// </summary>
        public string templete_id { get; set; }
        /// <summary>
        /// 触发消息来源
        /// </summary>
        public string request_from { get; set; }
        /// <summary>
        /// 点击模板卡片后的跳转页面
        /// </summary>
        public string jump_url { get; set; }
        /// <summary>
        /// 模板消息json内容
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 平台刷新令牌
        /// </summary>
        public string authorizer_refresh_token { get; set; }
        /// <summary>
        /// 平台appid
        /// </summary>
        public string appid { get; set; }
        /// <summary>
        /// 微信公众号appid
        /// </summary>
        public string wxapp_appid { get; set; }
        /// <summary>
        /// 微信公众号小程序页面地址
        /// </summary>
        public string wxapp_path { get; set; }
    }
}
