/*
 * Sale detail query by operator, card, oper_type and date span, with optional paging.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MemberVipSaleDetailQueryRequest
    {
        [DataMember]
        public string oper_id { get; set; }

        [DataMember]
        public string begin_date { get; set; }

        [DataMember]
        public string end_date { get; set; }

        [DataMember]
        public string oper_type { get; set; }

        [DataMember]
        public string card_id { get; set; }

        /// <summary>
        /// Nullable, so omitted paging arrives as null rather than zero. pagesise is also its wire
        /// name.
        /// </summary>
        [DataMember]
        public int? pageindex { get; set; }

        [DataMember]
        public int? pagesise { get; set; }
    }
}
