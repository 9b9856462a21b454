/*
 * Task lookup request without attributes, so serializers write all three public properties.
 */
namespace PosServer.Model
{
    public class MemberSalemanGetTaskRequest
    {
        public string Sale_id { get; set; }
        public string Card_id { get; set; }
        public string Sheet_no { get; set; }
    }
}
