using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //方法描述： 会员修改密码还是设密码请求参数
    [DataContract]
    [Serializable]
    public class MemberChangePwdRequest
    {
        /// <summary>
        /// A JSON string carries both the user-log information and the member information.
        /// </summary>
        [DataMember]
        public string request_data { set; get; } //动态请求参数json格式 td_wxsf_web_user_op_log userLog信息，td_wxsf_web_member  cmUser 信息
    }
}
