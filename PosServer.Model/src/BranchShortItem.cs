/*
 * Carries a branch's number, name and area. Newtonsoft.Json skips IsCenter, so it never appears in
 * serialized JSON.
 */
using Newtonsoft.Json;

namespace PosServer.Model
{
    public class BranchShortItem
    {
        public string branch_no { get; set; }
        public string branch_name { get; set; }
        [JsonIgnore]
        public bool IsCenter { get; set; }
        public string areano { get; set; }
        public string areaname { get; set; }
    }
}
