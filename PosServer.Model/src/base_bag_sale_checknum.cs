/*
 * Per-item sale check record: the item number with presold, remaining and limited quantities, plus
 * card-only and message flags.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  [DataContract]
  [Serializable]
    public class base_bag_sale_checknum
    {
        #region Model
        [DataMember]
        public string item_no { set; get; }
        /// <summary>
        /// All quantities are strings, so callers must convert them before doing any arithmetic.
        /// </summary>
        [DataMember]
        public string presell_num { set; get; }
        [DataMember]
        public string residue_num { set; get; }
        [DataMember]
        public string is_onlycard { set; get; }
        [DataMember]
        public string limited_num { set; get; }
        [DataMember]
        public string mess_flag { set; get; }

        #endregion Model        
    }
}
