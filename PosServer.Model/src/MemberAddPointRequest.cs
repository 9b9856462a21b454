/*
 * Request to add points to a member card. A raw request_data string travels alongside typed fields
 * for card, date, flow number, amounts, description and branch.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class MemberAddPointRequest
    {
        [DataMember]
        public string request_data { set; get; }

        [DataMember]
        public string card_id { set; get; }
        [DataMember]
        public string oper_date { set; get; }
        [DataMember]
        public string flow_no { set; get; }
        /// <summary>
        /// consum_amt and acc_num are decimals, while oper_date is sent as a string, not a
        /// DateTime.
        /// </summary>
        [DataMember]
        public decimal consum_amt { set; get; }
        [DataMember]
        public decimal acc_num { set; get; }
        [DataMember]
        public string oper_des { set; get; }
        [DataMember]
        public string branchno { set; get; }
    }
}
