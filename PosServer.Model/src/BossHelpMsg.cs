/*
 * Contracts for a system-parameter lookup: the request names a parameter by sys_var_id, scoped by
 * branch_no and optionally oper_id; the response returns a message and one SysParameter object
 * under master, not a list.
 */
namespace PosServer.Model
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class BossHelpGetSysParameterRequest
    {
        [DataMember]
        public string sys_var_id { get; set; }
        //门店编号
        [DataMember]
        public string branch_no { get; set; }
        // 操作员代码，可选
        [DataMember]
        public string oper_id { get; set; }
    }

    [Serializable]
    [DataContract]
    public class BossHelpGetSysParameterResponse
    {
        [DataMember]
        public String message { get; set; }
        [DataMember]
        public SysParameter master { get; set; }
    }

    /// <summary>
    /// Value, name and description of the parameter returned in master, all held as strings.
    /// </summary>
    public class SysParameter
    {
        [DataMember]
        public string sys_var_value { get; set; }
        [DataMember]
        public string sys_var_name { get; set; }
        [DataMember]
        public string sys_var_desc { get; set; }
    }
}
