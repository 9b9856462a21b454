/*
 * Request keyed by sheet_no and sale_id, both strings.
 */
using System.Runtime.Serialization;

namespace PosServer.Model
{
    public class MemberVipOfSalemanRequest
    {
        [DataMember]
        public string sheet_no { get; set; }

        [DataMember]
        public string sale_id { get; set; }
    }
}
