/*
 * Voucher request carrying orderno and giftcert_no, both as strings.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberTeturnOffVoucherRequest
    {
        [DataMember]
        public string orderno { get; set; }

        [DataMember]
        public string giftcert_no { get; set; }
    }
}
