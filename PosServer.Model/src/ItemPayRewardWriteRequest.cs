/*
 * Request contract for writing a reward rule, declared with public fields rather than properties.
 * DataContractSerializer handles fields and properties alike when they carry [DataMember]. It
 * sends the rule's header values, such as times, condition, scene, status and audit fields, and
 * its prize entries in list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    // 付费后发奖
    [DataContract]
    [Serializable]
    public class ItemPayRewardWriteRequest
    {
        [DataMember]
        public string id;
        [DataMember]
        public int confirmed;
        /// <summary>
        /// start_time, end_time, created_time and updated_time are longs here, whereas
        /// new_prize_item keeps its audit times as strings.
        /// </summary>
        [DataMember]
        public long start_time;
        [DataMember]
        public long end_time;
        [DataMember]
        public int condition_type;
        [DataMember]
        public string description;
        [DataMember]
        public string name;
        [DataMember]
        public int scene;
        [DataMember]
        public int status;
        [DataMember]
        public string value;
        [DataMember]
        public string shop_name;
        [DataMember]
        public string created_by;
        [DataMember]
        public long created_time;
        [DataMember]
        public string updated_by;
        [DataMember]
        public long updated_time;
        [DataMember]
        public List<new_prize_item> list;
    }
}
