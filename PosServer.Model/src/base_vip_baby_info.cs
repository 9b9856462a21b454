/*
 * Information about one member's baby, linked to the member by card ID and holding the name, age
 * and sex. Values pass straight through their properties.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model {
    [Serializable]
    [DataContract]
    public class base_vip_baby_info {
        #region Model
        private string _card_id;
        private string _baby_name;
        /// <summary>
        /// An int defaulting to 0, so an unset age cannot be told apart from an age of zero.
        /// </summary>
        private int _y_age;
        /// <summary>
        /// Kept as free text; no set of allowed values is checked here.
        /// </summary>
        private string _baby_sex;
        [DataMember]
        public string card_id {
            set { _card_id = value; }
            get { return _card_id; }
        }
        [DataMember]
        public string baby_name {
            set { _baby_name = value; }
            get { return _baby_name; }
        }
        [DataMember]
        public int y_age {
            set { _y_age = value; }
            get { return _y_age; }
        }
        [DataMember]
        public string baby_sex {
            set { _baby_sex = value; }
            get { return _baby_sex; }
        }
        #endregion Model

    }
}
