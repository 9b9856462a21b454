/*
 * Holds member counts and amounts as strings, with the rates as decimals.
 */
namespace PosServer.Model
{
    public class MemberStatistics
    {
        public string vipCount { get; set; }
        public string NewVipCount { get; set; }
        public string VipAmount { get; set; }
        public string NewVipAmount { get; set; }
        /// <summary>
        /// Nothing in this class derives the rates from the counts.
        /// </summary>
        public decimal VipRate { get; set; }
        public decimal NewVipRate { get; set; }
    }
}
