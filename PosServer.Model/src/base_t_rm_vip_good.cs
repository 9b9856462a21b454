/*
 * Maps eight fields for data-contract serialization: five strings, including both date fields, two
 * ints and one decimal; dates stay strings, so nothing here parses or checks them.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    
    public class base_t_rm_vip_good
    {
        [DataMember]
        public string vg_no {get;set;}
[DataMember]
        public int vg_num {get;set;}
[DataMember]
        public decimal vg_vip_num {get;set;}
[DataMember]
        public string vg_bdate {get;set;}
[DataMember]
        public string vg_edate {get;set;}
[DataMember]
        public string vg_branch_no {get;set;}
[DataMember]
        public int vg_limit_num {get;set;}
[DataMember]
        public string vg_name {get;set;}
    }
}
