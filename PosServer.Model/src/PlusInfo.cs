/*
 * Serializable plus record carrying prices, valid_days, rates, vip_name, an optional end_date and
 * its covered items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class  PlusInfo
    {
         [DataMember]
			 public string vip_name { get; set; }
		
		 /// <summary>
		 /// Nullable, so a record without an end_date serializes as null rather than
		 /// DateTime.MinValue.
		 /// </summary>
		 [DataMember]
		 public  DateTime? end_date { get; set; }
		
		 [DataMember]
		 public  string plus_no { get; set; }
		
		 [DataMember]
		 public  string plus_name { get; set; }
		
		 [DataMember]
		 public  string memo { get; set; }
		
		 [DataMember]
		 public  decimal sale_price { get; set; }
		
		 [DataMember]
		 public  int valid_days { get; set; }
		
		 [DataMember]
		 public  decimal source_price { get; set; }
		
		 [DataMember]
		 public  decimal demo_flag { get; set; }
		
		 [DataMember]
		 public  decimal limit_consume { get; set; }
		
		 [DataMember]
		 public  decimal dpfm_type { get; set; }
		
		 [DataMember]
		 public  decimal return_rate { get; set; }
		
		 [DataMember]
		 public  decimal consume_rate { get; set; }
        
         /// <summary>
         /// item holds a single string while plusitems holds a PlusItem list. Both are serialized,
         /// so a sender may fill either or both.
         /// </summary>
         [DataMember]
		public string item { get; set; }

        [DataMember]
        public List<PlusItem> plusitems { get; set; }
    }
}
