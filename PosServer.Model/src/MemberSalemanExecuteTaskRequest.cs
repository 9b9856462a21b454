/*
 * Request to record a salesman's execution of a task sheet. Every field is a string, including
 * Call_date and Status.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberSalemanExecuteTaskRequest
    {
        [DataMember]
        public string sheet_no { get; set; } //1（SheetNo任务单号）
        [DataMember]
        public string Sale_id { get; set; } //手机号
        [DataMember]
        public string branch_no { get; set; } //部门代码
        [DataMember]
        public string voucher_no { get; set; } //任务单号+1
        [DataMember]
        public string Card_id { get; set; } //SheetNo任务单号对应的会员号
        /// <summary>
        /// Call_date is a string, so the sender fixes its date format; nothing here parses or
        /// checks it.
        /// </summary>
        [DataMember]
        public string Call_date { get; set; } //1（当前时间）
        [DataMember]
        public string Call_type { get; set; } //P（写死P的）
        [DataMember]
        public string Status { get; set; } // 2（赋值）
        [DataMember]
        public string ret_content{ get; set; }  //2（任务反馈）                
    }
}
