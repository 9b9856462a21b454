/*
 * Returns the bound salesman's oper_id as a string.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipBindSalemanResponse
    {
        [DataMember]
        public string oper_id { get; set; }


    }
}
