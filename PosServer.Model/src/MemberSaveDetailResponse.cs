/*
 * One page of stored-value rows as base_t_rm_vip_savelist records, plus total_count; with 45 rows
 * and pagesize 20, pageindex runs from 0 to 2.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //(返回参数)会员储值明细表
    [DataContract]
    [Serializable]
    public class MemberSaveDetailResponse
    {
        //查询结果的总记数
        [DataMember]
        public int total_count { get; set; }

         [DataMember]
         public List<base_t_rm_vip_savelist> lstData { set; get; }
    }
}
