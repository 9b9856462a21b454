/*
 * Request for an item price update; id (long) and ID (string) are distinct members whose
 * serialized names differ only in case.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class ItemUpdateItemPriceRequest
    {
        [DataMember]
        public string items { get; set; }
         [DataMember]
        public int up_num { get; set; }
         [DataMember]
        public long id { get; set; }
         [DataMember]
        public string price_type { get; set; }

        [DataMember]
        public string ID { get; set; }
        
    }
}
