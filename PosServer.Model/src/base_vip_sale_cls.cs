using System;


using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PosServer.Model
{
    /// <summary>
    /// VIP销售分类统计表
    /// </summary>
    [Serializable]
    [DataContract]
    public class base_vip_sale_cls
    {
        ///<summary>
        ///分类编码
        ///</summary>
        [DataMember]
        public string item_clsno { get; set; }

        ///<summary>
        ///分类名称
        ///</summary>
        [DataMember]
        public string item_clsname { get; set; }

    }
}
