/*
 * Defines the data contracts that the server exchanges as messages, mostly in pairs named
 * ...Request and ...Response, with row classes such as CodeInfo, ProjectInfo, BranchDeviceInfo and
 * ChargeSend carried inside the responses. Every class carries [Serializable] and [DataContract],
 * and every member carries [DataMember] with no Name, so each wire name is the member name exactly
 * as spelled and renaming a member changes the message format for every client. Many responses
 * wrap their rows in a List named lstData, typed with base_ row classes defined elsewhere in the
 * model. The classes hold no logic and no shared state, so no call order applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// Paging request. [DataMember] does not mark members as required, so a message that omits
    /// pageindex or pagesize deserializes with 0 for that value. The from and to bounds are
    /// strings, so this type enforces no date format on them.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberGetJcRequest
    {
        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string from { get; set; }

        [DataMember]
        public string to { get; set; }

        [DataMember]
        public int pageindex { get; set; }

        [DataMember]
        public int pagesize { get; set; }
    }

    /// <summary>
    /// Has the same six members as MemberGetJcRequest but is a separate contract, so changing one
    /// leaves the other's wire format unchanged. Its response carries base_jc_query_2 rows instead
    /// of base_jc_query.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberGetJcqueryRequest
    {
        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string from { get; set; }

        [DataMember]
        public string to { get; set; }

        [DataMember]
        public int pageindex { get; set; }

        [DataMember]
        public int pagesize { get; set; }
    }

    /// <summary>
    /// A response whose lstData member is missing from the message deserializes with lstData as
    /// null rather than an empty list. Readers should check for null before iterating, here and in
    /// the other lstData responses.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberGetJcResponse
    {
        [DataMember]
        public List<base_jc_query> lstData { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberGetJcqueryResponse
    {
        [DataMember]
        public List<base_jc_query_2> lstData { get; set; }

    }

    /// <summary>
    /// All four members are strings, including the from and to bounds and oper_type, so any parsing
    /// or range check happens outside this type.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberGetSalemanPlanRequest
    {
        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public string from { get; set; }

        [DataMember]
        public string to { get; set; }

        [DataMember]
        public string oper_type { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberGetSalemanPlanResponse
    {
        [DataMember]
        public List<base_saleman_plan> lstData { get; set; }

    }

    /// <summary>
    /// Sends the candidate sale lines in sale_flows together with card, flow and branch
    /// identifiers. The matching response returns base_gift_certificate rows rather than the
    /// use-item type sent in.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberGiftCertCanUseRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string flow_no { get; set; }

        [DataMember]
        public string branch_no { get; set; }

        [DataMember]
        public List<base_gift_certificate_use_item> sale_flows { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberGiftCertCanUseResponse
    {
        [DataMember]
        public List<base_gift_certificate> lstData { get; set; }

    }

    /// <summary>
    /// All four filters are optional strings, and nothing in the type says which must be set or how
    /// they combine.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberGetBySalemanRequest
    {
        [DataMember]
        public string saleman_id { get; set; }

        [DataMember]
        public string mobile { get; set; }

        [DataMember]
        public string vip_name { get; set; }

        [DataMember]
        public string card_id { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberGetBySalemanResponse
    {
        [DataMember]
        public List<base_wxsf_vip_info> lstData { get; set; }

    }

    /// <summary>
    /// Both members are strings. The response returns base_t_rm_saleman rows.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberGetSalemanRequest
    {
        [DataMember]
        public string oper_type { get; set; }

        [DataMember]
        public string saleman_id { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberGetSalemanResponse
    {
        [DataMember]
        public List<base_t_rm_saleman> lstData { get; set; }

    }

    /// <summary>
    /// A write request that carries its rows as base_vip_label. MemberGetLabelResponse returns the
    /// same row type, so one contract serves both reading and writing.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberWriteLabelRequest
    {
        [DataMember]
        public List<base_vip_label> lstData { get; set; }

    }

    /// <summary>
    /// Has no members, so it serializes as an empty body. A caller learns only whether the call
    /// completed.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberWriteLabelResponse
    {
    }

    /// <summary>
    /// All twelve members are strings, including visit_date, satisfaction and visit_status, so this
    /// type enforces no date, number or code format on any of them.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberWriteVisitRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string visit_typeno { get; set; }

        [DataMember]
        public string visit_type { get; set; }

        [DataMember]
        public string visit_way { get; set; }

        [DataMember]
        public string satisfaction { get; set; }

        [DataMember]
        public string visit_content { get; set; }

        [DataMember]
        public string visit_oper_id { get; set; }

        [DataMember]
        public string visit_date { get; set; }

        [DataMember]
        public string branch_no { get; set; }

        [DataMember]
        public string visit_subject { get; set; }

        [DataMember]
        public string visit_status { get; set; }

        [DataMember]
        public string visit_subjectno { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberWriteVisitResponse
    {
    }

    /// <summary>
    /// Carries base_send_gift_certificate_log rows. Its response, MemberSendGiftCertLogResponse, is
    /// empty like the other write responses here.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberSendGiftCertLogRequest
    {
        [DataMember]
        public List<base_send_gift_certificate_log> lstData { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberSendGiftCertLogResponse
    {
    }

    [Serializable]
    [DataContract]
    public class MemberGetLabelRequest
    {
        [DataMember]
        public string card_id { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberGetLabelResponse
    {
        [DataMember]
        public List<base_vip_label> lstData { get; set; }

    }

    /// <summary>
    /// The type member is a free string. Its allowed values are not fixed by this contract.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberSalemanUpdateRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public string type { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberSalemanUpdateResponse
    {
    }
    
    /// <summary>
    /// Returns CodeInfo rows. Each row's code_id is the kind of value MemberJiciQueryRequest takes
    /// as its filter.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberJiciQueryResponse
    {
        [DataMember]
        public List<CodeInfo> lstData { get; set; }

    }

    /// <summary>
    /// Pairs a code_id with its display code_name, both strings.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CodeInfo
    {
        [DataMember]
        public string code_id { get; set; }
        [DataMember]
        public string code_name { get; set; }

    }

     [Serializable]
    [DataContract]
    public class MemberJiciQueryRequest
    {
        [DataMember]
        public string code_id { get; set; }

    }

    /// <summary>
    /// Identifies the target by both server_id and server_no. The response returns ProjectInfo
    /// rows.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberJiciDetailQueryRequest
    {
        [DataMember]
        public string server_id { get; set; }
        [DataMember]
        public string server_no { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberJiciDetailQueryResponse
    {
        [DataMember]
        public List<ProjectInfo> lstData { get; set; }

    }

    /// <summary>
    /// consum_amt is a non-nullable Decimal, so a missing value reads as 0. consum_count,
    /// valid_days and stored_flag are nullable ints, so a missing value stays null and can be told
    /// apart from a real 0.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectInfo
    {
        [DataMember]
        public string server_id { get; set; }
        [DataMember]
        public string code_name { get; set; }
        [DataMember]
        public string server_no { get; set; }
        [DataMember]
        public string server_name { get; set; }
        [DataMember]
        public Decimal consum_amt { get; set; }

        [DataMember]
        public System.Nullable<int> consum_count { get; set; }

        [DataMember]
        public System.Nullable<int> valid_days { get; set; }

        [DataMember]
        public System.Nullable<int> stored_flag { get; set; }

        [DataMember]
        public string branch_name { get; set; }
    }

    /// <summary>
    /// Adds card_id to the server_id and server_no pair, which narrows the query to one card. The
    /// response returns MyProjectInfo rows.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberMyJiciQueryRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string server_id { get; set; }
        [DataMember]
        public string server_no { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberMyJiciQueryResponse
    {
        [DataMember]
        public List<MyProjectInfo> lstData { get; set; }

    }

    /// <summary>
    /// tot_num and ret_num are nullable decimals, so null is distinct from 0. volid_date is a
    /// string and travels under that exact spelling.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MyProjectInfo
    {
        [DataMember]
        public string code_name { get; set; }
        [DataMember]
        public string server_no { get; set; }
        [DataMember]
        public string server_name { get; set; }
        [DataMember]
        public System.Nullable<decimal> tot_num { get; set; }
        [DataMember]
        public System.Nullable<decimal> ret_num { get; set; }

        [DataMember]
        public System.Nullable<int> stored_flag { get; set; }

        [DataMember]
        public string branch_name { get; set; }

        [DataMember]
        public string volid_date { get; set; }

        [DataMember]
        public string sheet_no { get; set; }

        /// <summary>
        /// Nullable int. An omitted value is null, not 0.
        /// </summary>
        [DataMember]
        public System.Nullable<int> ret_flag { get; set; }
    }


    /// <summary>
    /// Adds sheet_no to the card and server keys. It can carry the sheet_no returned in a
    /// MyProjectInfo row to ask for that sheet's detail lines.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberMyJiciDetailQueryRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string sheet_no { get; set; }

        [DataMember]
        public string server_id { get; set; }
        [DataMember]
        public string server_no { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberMyJiciDetailQueryResponse
    {
        [DataMember]
        public List<MyProjectDetailInfo> lstData { get; set; }

    }

    /// <summary>
    /// Here consum_count is a nullable decimal, while ProjectInfo declares the same name as a
    /// nullable int. Copying between the two types needs a conversion and can lose the fractional
    /// part. oper_date and volid_date are strings.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MyProjectDetailInfo
    {
        [DataMember]
        public string code_name { get; set; }
        [DataMember]
        public string server_no { get; set; }
        [DataMember]
        public string server_name { get; set; }
        [DataMember]
        public System.Nullable<decimal> consum_count { get; set; }
        [DataMember]
        public System.Nullable<decimal> ret_num { get; set; }
       
        [DataMember]
        public System.Nullable<decimal> sale_num { get; set; }
       
        [DataMember]
        public System.Nullable<int> stored_flag { get; set; }

        [DataMember]
        public string branch_name { get; set; }

        [DataMember]
        public string volid_date { get; set; }

        [DataMember]
        public string oper_date { get; set; }

        [DataMember]
        public string memo { get; set; }
    }


    /// <summary>
    /// Five string identifiers; the response is empty. The type does not enforce which of server_id
    /// and server_no must be present.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberJiciChargeRequest
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string server_id { get; set; }
        [DataMember]
        public string server_no { get; set; }

        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string wx_no { get; set; }


    }

    [Serializable]
    [DataContract]
    public class MemberJiciChargeResponse
    {
    }


    /// <summary>
    /// Takes no parameters and serializes as an empty body.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BranchDeviceRequest
    {
    }

    [Serializable]
    [DataContract]
    public class BranchDeviceResponse
    {
        [DataMember]
        public List<BranchDeviceInfo> lstData { get; set; }

    }

    /// <summary>
    /// All five members are strings, including face_time_space and face_time_cast, so any numeric
    /// meaning must be parsed by the reader.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BranchDeviceInfo
    {
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string face_device_id { get; set; }
        [DataMember]
        public string face_device_type { get; set; }
        [DataMember]
        public string face_time_space { get; set; }
        [DataMember]
        public string face_time_cast { get; set; }

    }

    [Serializable]
    [DataContract]
    public class BranchSysSettingRequest
    {
    }
    
    /// <summary>
    /// Returns one flat set of settings rather than an lstData list. face_url and face_url2 are
    /// separate members, so a reader can tell that the second one is absent.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BranchSysSettingResponse
    {
        [DataMember]
        public string face_model_type { get; set; }

        [DataMember]
        public string face_url { get; set; }

        [DataMember]
        public string face_url2 { get; set; }

        [DataMember]
        public string face_acc { get; set; }

        [DataMember]
        public string face_pwd { get; set; }
    }

    /// <summary>
    /// faceId is camelCase while branch_no is snake_case. Wire names follow each spelling exactly,
    /// so clients must match both.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BranchVipRequest
    {
        [DataMember]
        public string faceId { get; set; }
        [DataMember]
        public string branch_no { get; set; }

    }

    [Serializable]
    [DataContract]
    public class BranchVipResponse
    {
        [DataMember]
        public List<BranchVipInfo> lstData { get; set; }

    }

    /// <summary>
    /// All four members are strings. content is untyped text, so any structure inside it is left to
    /// the reader.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BranchVipInfo
    {
        [DataMember]
        public string msg_id { get; set; }
        [DataMember]
        public string openid { get; set; }
        [DataMember]
        public string shopid { get; set; }
        [DataMember]
        public string content { get; set; }

    }

    /// <summary>
    /// Links an oper_id to an openid, both strings. The response is empty.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberUpdateSalemanRequest
    {
        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public string openid { get; set; }

    }

    [Serializable]
    [DataContract]
    public class MemberUpdateSalemanResponse
    {
    }



      /// <summary>
      /// Uses public fields rather than properties; [DataMember] serializes fields as well, so
      /// master and lstData are both on the wire. It carries one base_wxasf_order_master with its
      /// base_wxasf_order_detail rows.
      /// </summary>
      [Serializable]
    [DataContract]
    public class OrderWxaWriteRequest
    {
        [DataMember]
        public base_wxasf_order_master master;
        [DataMember]
        public List<base_wxasf_order_detail> lstData;
    }    

    /// <summary>
    /// Reports the outcome as an int return_number and a string errorMessage. Its camelCase name
    /// differs from the snake_case used elsewhere, and the wire name keeps that spelling.
    /// </summary>
    [Serializable]
    [DataContract]
    public class OrderWxaWriteResponse
    {
        [DataMember]
        public int return_number { get; set; }
        [DataMember]
        public string errorMessage { get; set; }
    }

     /// <summary>
     /// is_promotet is a non-nullable bool, so a message that omits it reads as false. The other
     /// filters are strings, and any of them may be null.
     /// </summary>
     [Serializable]
    [DataContract]
    public class ItemWxaQueryRequest
    {        
        [DataMember]
        public string itembarcode { get; set; }
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string phone { get; set; }
        [DataMember]
        public string extend { get; set; }
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public bool is_promotet { get; set; }
    }
     /// <summary>
     /// oldprice and saleprice are non-nullable decimals, so a missing value reads as 0 and cannot
     /// be told apart from a price of zero. The response returns card_id and spec_flag as strings,
     /// alongside the item fields.
     /// </summary>
     [Serializable]
    [DataContract]
    public class ItemWxaQueryResponse
    {        
        [DataMember]
        public string itembarcode { get; set; }
                                
        [DataMember]
        public string item_no { get; set; }

        [DataMember]
        public string item_name { get; set; }

        [DataMember]
        public decimal oldprice { get; set; }

        [DataMember]
        public decimal saleprice { get; set; }

        [DataMember]
        public string unit { get; set; }

        [DataMember]
        public string standard { get; set; }

        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string plan_no { get; set; }
        [DataMember]
        public string spec_flag { get; set; }
    }

    /// <summary>
    /// Keys the query by flow_no and item_no. The response returns base_jc_detail_query rows.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberGetJcDetailqueryRequest
    {
        [DataMember]
        public string flow_no { get; set; }

        [DataMember]
        public string item_no { get; set; }
    }

    [Serializable]
    [DataContract]
    public class MemberGetJcDetailqueryResponse
    {
        [DataMember]
        public List<base_jc_detail_query> lstData { get; set; }
    }


     /// <summary>
     /// Empty request, so it sends no filter. The response returns base_t_item_brand rows.
     /// </summary>
     [Serializable]
    [DataContract]
    public class ItemGetBrandRequest  
    {

    }
     [Serializable]
     [DataContract]
     public class ItemGetBrandResponse
     {
        [DataMember]
        public List<base_t_item_brand> lstData { get; set; }
     }

     /// <summary>
     /// Empty request, so it sends no filter. The response returns base_t_item_multiunit rows.
     /// </summary>
     [Serializable]
    [DataContract]
    public class ItemGetMultiUnitRequest
    {

    }
     [Serializable]
     [DataContract]
     public class ItemGetMultiUnitResponse
     {
        [DataMember]
        public List<base_t_item_multiunit> lstData { get; set; }
     }

     /// <summary>
     /// Empty request. The result comes back only through the code and message strings of
     /// OrderPayCheckResponse.
     /// </summary>
     [Serializable]
     [DataContract]
     public class OrderPayCheckRequest
     {

     }
     /// <summary>
     /// code and message are strings, so the type defines no fixed set of codes.
     /// </summary>
     [Serializable]
     [DataContract]
     public class OrderPayCheckResponse
     {
         [DataMember]
         public string code { get; set; }
         [DataMember]
         public string message { get; set; }
     }

     /// <summary>
     /// Takes only a card_id. The answer is the single code string in MemberIsValidResponse.
     /// </summary>
     [Serializable]
     [DataContract]
     public class MemberIsValidRequest
     {
         [DataMember]
         public string card_id { get; set; }
     }

     [Serializable]
     [DataContract]
     public class MemberIsValidResponse
     {
         [DataMember]
         public string code { get; set; }
     }

     /// <summary>
     /// Takes only a card_id. The response returns a single total, not rows.
     /// </summary>
     [Serializable]
     [DataContract]
     public class MemberGetChargeSendSumRequest
     {
         [DataMember]
         public string card_id { get; set; }
     }

     /// <summary>
     /// send_sum is a non-nullable decimal, so an absent total reads as 0.
     /// </summary>
     [Serializable]
     [DataContract]
     public class MemberGetChargeSendSumResponse
     {
         [DataMember]
         public decimal send_sum { get; set; }
     }

     /// <summary>
     /// Paging works as in MemberGetJcRequest: omitted pageindex or pagesize arrive as 0.
     /// </summary>
     [Serializable]
     [DataContract]
     public class MemberGetChargeSendRequest
     {
         [DataMember]
         public string card_id { get; set; }
         [DataMember]
         public int pageindex { get; set; }
         [DataMember]
         public int pagesize { get; set; }
     }
     [Serializable]
     [DataContract]
     public class MemberGetChargeSendResponse
     {
         [DataMember]
         public List<ChargeSend> lstData { get; set; }
     }

     /// <summary>
     /// acc_num, dec_num and now_acc_num are non-nullable decimals, so missing amounts read as 0.
     /// begin_date, end_date and valid_flag are strings, so the type enforces no date or flag
     /// format.
     /// </summary>
     [Serializable]
     [DataContract]
     public class ChargeSend
     {
         [DataMember]
         public string begin_date { get; set; }
         [DataMember]
         public string end_date { get; set; }
         [DataMember]
         public decimal acc_num { get; set; }
         [DataMember]
         public string memo { get; set; }
         [DataMember]
         public string valid_flag { get; set; }
         [DataMember]
         public decimal dec_num { get; set; }
         [DataMember]
         public string card_id { get; set; }
         [DataMember]
         public string vmplan_no { get; set; }
         [DataMember]
         public decimal now_acc_num { get; set; }
     }

     /// <summary>
     /// Empty request. The response carries a single fresh_mark string.
     /// </summary>
     [Serializable]
     [DataContract]
     public class ItemGetCodeIdentityRequest
     {

     }
     [Serializable]
     [DataContract]
     public class ItemGetCodeIdentityResponse
     {
         [DataMember]
         public string fresh_mark { get; set; }
     }
     /// <summary>
     /// Members use an as_ prefix, and the wire names keep it. As in ItemWxaQueryRequest,
     /// is_promotet is a bool that defaults to false when omitted.
     /// </summary>
     [Serializable]
     [DataContract]
     public class ItemResolveCodeGetGoodsRequest
     {
         [DataMember]
         public string as_branchno { get; set; }
         [DataMember]
         public string as_itemno { get; set; }
         [DataMember]
         public string as_cardno { get; set; }
         [DataMember]
         public bool is_promotet { get; set; }
     }
     


}
