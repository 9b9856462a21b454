/*
 * Flat row without serialization attributes that sets plus-level columns beside the columns of a
 * single gift. Any serializer that writes public properties includes every column.
 */
using System;

namespace PosServer.Model
{
    public class  PlusEntity
    {
        /// <summary>
        /// plus_no through consume_rate match PlusInfo's names and types one for one.
        /// </summary>
        public string plus_no { get; set; }
        public string plus_name { get; set; }
        public string memo { get; set; }
        public decimal sale_price { get; set; }
        public int valid_days { get; set; }
        public decimal source_price { get; set; }
        public decimal demo_flag { get; set; }
        public decimal limit_consume { get; set; }
        public decimal dpfm_type { get; set; }
        public decimal return_rate { get; set; }
        /// <summary>
        /// The columns after this one mirror PlusGift. The last two, vip_name and the nullable
        /// end_date, match PlusInfo's.
        /// </summary>
        public decimal consume_rate { get; set; }
        //賣場服務1
        public string name { get; set; }
        //00：折扣卷，01：免費服務，02：免費項目
        public string gift_type { get; set; }
        //贈送數量。如：8次/年，則為8，year，周期一次服務的次數
        public int gift_qty { get; set; }
        //1，按年，2：按月，3：按周期，4：按季度
        public int gift_date { get; set; }
        //價格種類
        public string plan_type { get; set; }
        // 元
        public string type_memo { get; set; }
        //持有會員卡種類
        public string vip_name { get; set; }
        //截止購買日期
        public DateTime? end_date { get; set; }
    }
}
