/*
 * One entry in the baby birthday ranking, giving a member's card ID and name, the baby's birthday
 * as text, and a day count. The class holds values only and does not sort them.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model {
    [Serializable]
    [DataContract]
    public class base_vip_babybirthday_ranking {
        #region Model
        private string _card_id;
        private string _vip_name;
        /// <summary>
        /// A string, not a DateTime, so no date format is checked or parsed here.
        /// </summary>
        private string _baby_birthday_date;
        /// <summary>
        /// Set by the producer and never computed from baby_birthday_date in this class; it
        /// defaults to 0.
        /// </summary>
        private int _day_num;
        [DataMember]
        public string card_id {
            set { _card_id = value; }
            get { return _card_id; }
        }
        [DataMember]
        public string vip_name {
            set { _vip_name = value; }
            get { return _vip_name; }
        }
        [DataMember]
        public string baby_birthday_date {
            set { _baby_birthday_date = value; }
            get { return _baby_birthday_date; }
        }
        [DataMember]
        public int day_num {
            set { _day_num = value; }
            get { return _day_num; }
        }
        #endregion Model

    }
}
