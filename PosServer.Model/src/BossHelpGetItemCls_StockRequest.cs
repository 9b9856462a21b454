using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// 参数传入类
    /// </summary>
    [DataContract]
    [Serializable]
    public class BossHelpGetItemCls_StockRequest
    {
        /// <summary>
        /// Per the comments, branchno applies when oper_type is 1 and branch_clsno when it is 2.
        /// </summary>
        [DataMember]
        public String branchno { get; set; }//门店编号 oper_type为1的时候有
        [DataMember]
        public String oper_id { get; set; }
        /// <summary>
        /// 小分类编号
        /// </summary>
        [DataMember]
        public String branch_clsno { get; set; }  //oper_type为2 的时候有
        /// <summary>
        /// 门店编号或者小类编号
        /// </summary>
        [DataMember]
        public String search { get; set; }   //默认 为空，oper_type为1表示门店，2表示小类
        /// <summary>
        ///操作类型： 1:按门店分组，2: 按小类分组
        /// </summary>
        [DataMember]
        public String oper_type { get; set; } 

    }
}
