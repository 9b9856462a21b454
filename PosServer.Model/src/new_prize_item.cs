/*
 * One prize entry of a reward rule, as held in ItemPayRewardWriteRequest.list. Its id and audit
 * fields mirror that header, except that created_time and updated_time are strings here rather
 * than longs.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class new_prize_item
    {
        [DataMember]
        public string id;
        /// <summary>
        /// git_value and order_amount are ints, so no fractional amounts fit in them.
        /// </summary>
        [DataMember]
        public int git_value;
        [DataMember]
        public int order_amount;
        [DataMember]
        public long activity_id;
        [DataMember]
        public string activity_name;
        [DataMember]
        public long lottery_activity_id;
        [DataMember]
        public string shop_name;
        [DataMember]
        public long template_id;
        [DataMember]
        public int type;
        [DataMember]
        public string template_name;
        [DataMember]
        public string templateStyleId;
        [DataMember]
        public string created_by;
        [DataMember]
        public string created_time;
        [DataMember]
        public string updated_by;
        [DataMember]
        public string updated_time;
    }
}
