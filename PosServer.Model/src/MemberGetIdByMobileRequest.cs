/*
 * Request made entirely of members inherited from base_wxsf_vip_info, adding none.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberGetIdByMobileRequest : base_wxsf_vip_info
    {
        
    }
}
