/*
 * Data contract of eight decimal newvip figures, obj counterparts and yield rates under the d_,
 * yd_, m_ and y_ prefixes; as value types, unset fields serialize as zero rather than null.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class base_wxsf_branch_vipobj
    {
        [DataMember]
        public decimal m_obj_yieldrate { set; get; }
        [DataMember]
        public decimal y_obj_yieldrate { set; get; }
        [DataMember]
        public decimal d_newvip { set; get; }
        [DataMember]
        public decimal yd_newvip { set; get; }
        [DataMember]
        public decimal m_newvip { set; get; }
        [DataMember]
        public decimal m_obj_newvip { set; get; }
        [DataMember]
        public decimal y_newvip { set; get; }
        [DataMember]
        public decimal y_obj_newvip { set; get; }
    }
}
