/*
 * Result of the voucher request, returned as a code and message pair, both strings.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberTeturnOffVoucherResponse
    {
        [DataMember]
        public string code { get; set; }

        [DataMember]
        public string message { get; set; }
    }
}
