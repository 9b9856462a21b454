/*
 * Counts of members for one baby age bracket: the bracket's ID and name, the total member count,
 * and the counts of sleeping and lively members. The properties are plain pass-throughs with no
 * checks.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model {
    [Serializable]
    [DataContract]
    public class base_vip_baby_age_struct {
        #region Model
        private string _cond_id;
        private string _cond_name;
        /// <summary>
        /// The counts are ints that default to 0, so an unset count reads as zero rather than
        /// missing.
        /// </summary>
        private int _vip_num;
        private int _sleep_num;
        /// <summary>
        /// Nothing enforces that sleep_num plus lively_num equals vip_num, or that any count is
        /// non-negative.
        /// </summary>
        private int _lively_num;
        [DataMember]
        public string cond_id {
            set { _cond_id = value; }
            get { return _cond_id; }
        }
        [DataMember]
        public string cond_name {
            set { _cond_name = value; }
            get { return _cond_name; }
        }
        [DataMember]
        public int vip_num {
            set { _vip_num = value; }
            get { return _vip_num; }
        }
        [DataMember]
        public int sleep_num {
            set { _sleep_num = value; }
            get { return _sleep_num; }
        }
        [DataMember]
        public int lively_num {
            set { _lively_num = value; }
            get { return _lively_num; }
        }
        #endregion Model

    }
}
