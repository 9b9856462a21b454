/*
 * Carries a business summary: table counts, guest count and amount as strings plus a DateTime
 * business time, with no logic, so callers format and parse these values themselves.
 */
using System;

namespace PosServer.Model
{
    public class BusinessSituation
    {
        /// <summary>
        /// 台位数
        /// </summary>
        public string Tabcounts
        {
            get;
            set;
        }
        /// <summary>
        /// 总台位
        /// </summary>
        public string Platforms
        {
            get;
            set;
        }
        /// <summary>
        /// 人数
        /// </summary>
        public string Persons
        {
            get;
            set;
        }
        /// <summary>
        /// 金额
        /// </summary>
        public string PayAmout
        {
            get;
            set;
        }
        /// <summary>
        /// The only non-string value here; the System import exists for this DateTime.
        /// </summary>
        public DateTime BusinessTime
        {
            get;
            set;
        }
    }
}
