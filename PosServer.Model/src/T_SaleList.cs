/*
 * Declares serializable data-transfer types and holds no logic: salesperson write tasks with their
 * detail rows, award and goal figures, satisfaction-evaluation records, chat tasks, and
 * request/response pairs for brand and payment-flow queries. Each type is marked both
 * [Serializable] and [DataContract], and every property carries [DataMember], so a
 * DataContractSerializer writes every property shown. Parent types nest child rows through List
 * properties: a write task carries its details, a look-evaluate record carries item evaluations,
 * and each response wraps a list of result rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 导购任务单
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_salamn_write_task
    {
        /// <summary>
        /// With no Name set on [DataMember], each member is written under its property name exactly
        /// as cased here, so renaming a property (for example Sale_id versus sale_id on other
        /// types) changes the wire contract.
        /// </summary>
        [DataMember]
        public string voucher_no { get; set; }
        [DataMember]
        public string sheet_no { get; set; }
        [DataMember]
        public string Sale_id { get; set; }
        [DataMember]
        public string approve_flag { get; set; }
        [DataMember]
        public string Oper_id { get; set; }
        /// <summary>
        /// Oper_date is a plain string rather than DateTime, so its format is whatever the sender
        /// supplies and nothing here checks it.
        /// </summary>
        [DataMember]
        public string Oper_date { get; set; }
        [DataMember]
        public string confirm_man { get; set; }
        [DataMember]
        public string memo { get; set; }
        /// <summary>
        /// Detail rows travel inside the header; each detail also has its own sheet_no, and nothing
        /// in these types keeps it equal to the header's sheet_no.
        /// </summary>
        [DataMember]
        public List<base_saleman_write_task_detail> lstDataDetail { get; set; }
    }

    /// <summary>
    /// 导购奖提成设置
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_saleman_award
    {
        [DataMember]
        public string oper_id { get; set; }
        [DataMember]
        public string sale_name { get; set; }
        /// <summary>
        /// cur_amount and diff_amount are decimal, but lead_percent is a string, so any arithmetic
        /// with the percentage must parse it first.
        /// </summary>
        [DataMember]
        public decimal cur_amount { get; set; }
        [DataMember]
        public decimal diff_amount { get; set; }
        [DataMember]
        public string lead_percent { get; set; }
    }

    /// <summary>
    /// 导购目标任务
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_saleman_goal_task
    {
        [DataMember]
        public string oper_id { get; set; }
        /// <summary>
        /// Decimal figures left unset, or missing from incoming data, stay at 0, so a zero here
        /// does not tell "no target" apart from "not sent".
        /// </summary>
        [DataMember]
        public decimal target_data { get; set; }
        [DataMember]
        public decimal goal_data { get; set; }
        [DataMember]
        public decimal basics_rat { get; set; }
        [DataMember]
        public decimal extra_rat { get; set; }
        [DataMember]
        public decimal n_tact_amt { get; set; }
        [DataMember]
        public decimal n_tact_amt_x { get; set; }
        [DataMember]
        public decimal sum_vip_amount { get; set; }
        /// <summary>
        /// flow_id is an int, unlike the string flow_no used by the evaluation types below.
        /// </summary>
        [DataMember]
        public int flow_id { get; set; }
    }

    /// <summary>
    /// 导购订货内容的满意度评价
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_saleman_item_evaluate
    {
        /// <summary>
        /// These five string fields also appear with the same names on
        /// base_saleman_look_evaluate_ser, so both types serialize them under identical member
        /// names.
        /// </summary>
        [DataMember]
        public string flow_no { get; set; }
        [DataMember]
        public string sale_man { get; set; }
        [DataMember]
        public string sale_name { get; set; }
        [DataMember]
        public string item_no { get; set; }
        [DataMember]
        public string item_name { get; set; }
        
    }
    /// <summary>
    /// 导购服务查询满意度回访
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_saleman_look_evaluate_ser
    {
        [DataMember]
        public string oper_man { get; set; }
        [DataMember]
        public string vip_name { get; set; }
        [DataMember]
        public string mobile { get; set; }
        [DataMember]
        public string oper_id { get; set; }
        [DataMember]
        public string sale_manname { get; set; }
        [DataMember]
        public string order_date { get; set; }
        [DataMember]
        public string oper_date { get; set; }
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string branch_name { get; set; }
        [DataMember]
        public string item_no { get; set; }
        [DataMember]
        public string item_name { get; set; }
        [DataMember]
        public string flow_no { get; set; }
        [DataMember]
        public string sale_man { get; set; }
        [DataMember]
        public string sale_name { get; set; }
        /// <summary>
        /// The scores are strings, not numbers, so callers must parse them before comparing or
        /// averaging.
        /// </summary>
        [DataMember]
        public string score_sve { get; set; }
        [DataMember]
        public string score_env { get; set; }
        [DataMember]
        public string adultscontent { get; set; }
        [DataMember]
        public string score { get; set; }
        /// <summary>
        /// Holds the per-item evaluations for this record; it stays null when not set, which
        /// callers must tell apart from an empty list.
        /// </summary>
        [DataMember]
        public List<base_saleman_item_evaluate> item_saleman { get; set; }
    }

    /// <summary>
    /// VIPCRM导购陪聊任务
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_saleman_talk_task
    {
        [DataMember]
        public string sheet_no { get; set; }
        [DataMember]
        public string task_content { get; set; }
        [DataMember]
        public string call_type { get; set; }
        /// <summary>
        /// valid_day, total_num and finish_num are int and default to 0 when unset.
        /// </summary>
        [DataMember]
        public int valid_day { get; set; }
        [DataMember]
        public int total_num { get; set; }
        [DataMember]
        public int finish_num { get; set; }
    }

     /// <summary>
    /// 导购任务单
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_saleman_write_task_detail
    {
        /// <summary>
        /// Same serializer attributes as the header type; this row is the element type of
        /// base_salamn_write_task.lstDataDetail.
        /// </summary>
        [DataMember]
        public string sheet_no { get; set; }
        [DataMember]
        public string Card_id { get; set; }
        [DataMember]
        public string Call_date { get; set; }
        [DataMember]
        public string Call_type { get; set; }
        [DataMember]
        public string Status { get; set; }
        [DataMember]
        public string ret_content { get; set; }
    }



    /// <summary>
    /// 品牌信息查询
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetBrandInfoRequest
    {
        /// <summary>
        /// 员工编号
        /// </summary>
        [DataMember]
        public string oper_id { get; set; }
        /// <summary>
        /// 母品牌编号
        /// </summary>
        [DataMember]
        public string brand_parent { get; set; }
    }
    /// <summary>
    /// Wraps the brand rows for a BossHelpGetBrandInfoRequest in lstData.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetBrandInfoResponse
    {
        /// <summary>
        /// lstData is null unless filled, so readers should check for null before iterating.
        /// </summary>
        [DataMember]
        public List<BrandInfo> lstData { get; set; }
    }
    /// <summary>
    /// One row of the brand result, pairing a brand number with its name.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BrandInfo
    {
        /// <summary>
        /// Both fields are strings, so brand numbers keep any leading zeros they are sent with.
        /// </summary>
        [DataMember]
        public string item_brandno { get; set; }
        [DataMember]
        public string item_brandname { get; set; }
    }

    /// <summary>
    /// 客户余额
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetRprecPayflowRequest
    {
        /// <summary>
        /// 门店编码
        /// </summary>
        [DataMember]
        public string branchno { get; set; }
        /// <summary>
        /// 排序字段
        /// </summary>
        [DataMember]
        public string sort_filed { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public string start_date { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember]
        public string end_date { get; set; }
        /// <summary>
        /// 排序方向
        /// </summary>
        [DataMember]
        public string sort_direction { get; set; }
        /// <summary>
        /// 终端号
        /// </summary>
        [DataMember]
        public string sale_id { get; set; }
        /// <summary>
        /// 员工编号
        /// </summary>
        [DataMember]
        public string operid { get; set; }
        /// <summary>
        /// 价格权限
        /// </summary>
        [DataMember]
        public string price_grant { get; set; }
        /// <summary>
        /// 类型标志
        /// </summary>
        [DataMember]
        public string type_flag { get; set; }
    }
    /// <summary>
    /// Uses the same lstData wrapper shape as the brand response, here holding RprecPayflow rows
    /// for a BossHelpGetRprecPayflowRequest.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossHelpGetRprecPayflowResponse
    {
        /// <summary>
        /// Null unless assigned; an empty list and an unset list serialize differently.
        /// </summary>
        [DataMember]
        public List<RprecPayflow> lstData { get; set; }
    }

}
