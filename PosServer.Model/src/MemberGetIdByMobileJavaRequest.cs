/*
 * Adds nothing to base_wxsf_vip_info; its inherited members form the request.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetIdByMobileJavaRequest : base_wxsf_vip_info
    {
        
    }
}
