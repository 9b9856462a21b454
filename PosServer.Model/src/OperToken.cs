/*
 * Plain holder for shopid, oper_id and token, without serialization attributes.
 */
namespace PosServer.Model
{
    public class OperToken
    {
        public string shopid { get; set; }
        public string oper_id { get; set; }
        public string token { get; set; }
    }
}
