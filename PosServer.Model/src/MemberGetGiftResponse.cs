/*
 * Gift query result listing base_t_rm_vip_good records; its request contract has no fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //(返回参数)会员礼品查询
    [DataContract]
    [Serializable]
    public class MemberGetGiftResponse
    {
        [DataMember]
        public List<base_t_rm_vip_good> lstData { set; get; }
    }
}
