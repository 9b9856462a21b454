/*
 * Update-check reply with shopids, version, ip and msg, all strings; shopids is a single string,
 * not a list.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    //检查服务器版本，是否需要升级
    [DataContract]
    [Serializable]
    public class MyShopChkUpdateResponse
    {
        [DataMember]
        public string shopids { set; get; }

        [DataMember]
        public string version { set; get; }

        [DataMember]
        public string ip { set; get; }

        [DataMember]
        public string msg { set; get; }
    }

}
