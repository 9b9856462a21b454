/*
 * Request for the password check, which identifies the member by card_id alone.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //方法描述： 会员是否已设密码查询请求参数
    [DataContract]
    [Serializable]
    public class MemberHasPwdRequest
    {
        [DataMember]
        public string card_id { get; set; }  //card_id
    }
}
