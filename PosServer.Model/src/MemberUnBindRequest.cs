/*
 * Unbind request that names the member by card_id, openid and mobile. The string switches
 * valid_openid, valid_mobile and valid_cardid choose which of these are checked, and clear_mobile
 * chooses whether the mobile is cleared.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //游客解绑会员
    [DataContract]
    [Serializable]
    public class MemberUnBindRequest
    {
        [DataMember]
        public string request_data { set; get; }

        [DataMember]
        public string card_id { set; get; }   //解绑的CARD_ID卡号

        [DataMember]
        public string openid { set; get; }   //解绑的微信OPENID

        [DataMember]
        public string mobile { set; get; }   //解绑的手机号

        /// <summary>
        /// The switches are strings, so codes such as "1" and "2" are sent as text, not as numbers.
        /// </summary>
        [DataMember]
        public string valid_openid { set; get; } //是否校验输入的会员微信OPENID    0   1校验OPENID     2校验OPENID+CARD
        
        [DataMember]
        public string valid_mobile { set; get; } //是否校验输入的会员手机号       0   1校验MOBILE     2校验MOBILE+CARD

        [DataMember]
        public string valid_cardid { set; get; } //是否校验输入的卡号            0         1校验CARD_ID

        [DataMember]
        public string clear_mobile { set; get; } //是否清除MOBILE                0   Y是         N否
    }

}
